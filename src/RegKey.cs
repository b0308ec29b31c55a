using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using Microsoft.Win32;
using System.Security.Principal;
using System.Text.RegularExpressions;

namespace Norbeto
{
    /// <summary>
    /// Класс, описывающий набор ключей КриптоПро
    /// </summary>
	public class RegKey
	{
        /// <summary>
        /// Переменная для сохранения пути к файлам ключей.
        /// Содержит значение <c>String.Empty</c>, если файлы ключей еще не считаны с диска.
        /// </summary>
		private string directory;
        /// <summary>
        /// Возвращает путь к файлам ключей, с которых были считаны данные.
        /// </summary>
        /// <returns></returns>
		public string GetDirectory()
		{
            return directory;
		}
        /// <summary>
        /// Название контейнера (из параметра <c>name.key</c>)
        /// </summary>
		public string containerName = string.Empty;
        /// <summary>
        /// Бинарные данные, содержащие собственно ключ
        /// </summary>
		public Dictionary<string, byte[]> rawData = new Dictionary<string, byte[]>();
        /// <summary>
        /// Создает класс, описывающий набор ключей КриптоПро. Данные ключей считываются с диска по указанному файлу заголовка.
        /// </summary>
        /// <param name="headerFile">Файл заголовка ключа (с именем "<c>header.key</c>")</param>
        public RegKey(FileInfo headerFile)
		{
			// The folder is cut at the last directory separator and a backslash is appended, so
			// file names can be appended directly.
			directory = headerFile.FullName.Substring(0, headerFile.FullName.LastIndexOf(Path.DirectorySeparatorChar)) + "\\";
			// A folder missing any required file aborts construction before anything is read, so
			// callers must catch OperationCanceledException.
			if (!IsKeysetValid()) throw new OperationCanceledException();
			for (int i = 0; i < keyFiles.Length; i++)
			{
				// name.key is the only optional file; when absent, containerName stays empty and a
				// name is chosen later in ToRegFileLines.
				if (keyFiles[i] == "name.key" && !File.Exists(directory + keyFiles[i])) continue;
				F_Main.log.Message("Чтение файла '" + keyFiles[i] + "'...");
				rawData[keyFiles[i]] = File.ReadAllBytes(directory + keyFiles[i]);
				if (keyFiles[i] == "name.key")
				{
					// The first 4 bytes of name.key are skipped as a header and the rest is
					// decoded with the system ANSI code page; a file shorter than 4 bytes throws.
					containerName = Encoding.Default.GetString(rawData["name.key"], 4, rawData["name.key"].Length - 4);
				}
			}
		}
        /// <summary>
        /// Создает класс, описывающий набор ключей КриптоПро. Данные ключей считываются из указанных строк.
        /// </summary>
        /// <param name="keyData">Строки с содержимым ключей</param>
		public RegKey(string[] keyData)
		{
			directory = string.Empty;

			Dictionary<string, int> dict = new Dictionary<string, int>();
			for (int i = 0; i < keyData.Length; i++)
			{
				// Matches value names of .reg lines such as "primary.key"=hex:, where the name
				// must contain a dot; def.key is excluded on purpose.
				Match m = Regex.Match(keyData[i], "\"(.*..*)\"=hex:");
				if (m.Success && m.Groups[1].Value != "def.key")
				{
					// A repeated value name within one block throws ArgumentException from
					// Dictionary.Add.
					dict.Add(m.Groups[1].Value, i);
				}
			}
			foreach (var kv in dict)
			{
				string raw = keyData[kv.Value].Replace(kv.Key, "").Replace("=hex:", "").Replace("\"", "").Replace(",", "").Trim(new[] { ',', '\\', ' ' });
				// A .reg value continues over following lines ending in a backslash; collection
				// stops at the next line that starts with a quote, meaning the next value.
				for (int i = kv.Value + 1; i < keyData.Length; i++)
				{
					string next = keyData[i].Replace(",", "").Trim(new[] { ',', '\\', ' ' });
					if (next.StartsWith("\""))
						break;
					raw += next;
				}
				// Any non-hex character left in raw makes Convert.ToByte throw; an odd length
				// makes the last Substring throw.
				rawData.Add(kv.Key, HexToBytes(raw));
			}
			if (rawData.ContainsKey("name.key"))
				containerName = Encoding.Default.GetString(rawData["name.key"], 4, rawData["name.key"].Length - 4);
		}
        /// <summary>
        /// Проверяет, является ли набор ключей корректным. Т.е. содержит ли он все необходимые файлы.
        /// </summary>
        /// <returns></returns>
		private bool IsKeysetValid()
		{
            return IsKeysetValid(directory);
		}
        /// <summary>
        /// Проверяет, является ли содержимое указанной папки набором ключей КриптоПро. Т.е. содержит ли указанная папка все необходимые файлы.
        /// </summary>
        /// <param name="dir">Папка, содержащая ключи</param>
        /// <returns></returns>
        public static bool IsKeysetValid(string dir)
        {
            // Length - 1 leaves out the last entry, name.key, so only the five other files are
            // required.
            for (int i = 0; i < keyFiles.Length - 1; i++)
            {
                if (!File.Exists(dir.TrimEnd('\\') + "\\" + keyFiles[i]))
                {
                    F_Main.log.Message("Не найден файл " + keyFiles[i] + "!");
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Формирует строки данных для записи в файл реестра. Эти данные содержат информацию о ключе для записи в реестр.
        /// </summary>
        /// <param name="rootPath">Путь марки ключа в реестре (Обычно "[HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Crypto Pro\Settings\Users\%Пользователь%\Keys"</param>
        /// <returns>Данные, описывающие ключ, в формате .reg файла</returns>
		public List<string> ToRegFileLines(string rootPath)
		{
			List<string> lines = new List<string>();
			// A data line is cut once it passes 70 characters; each byte adds 3 ("AB,"), so lines
			// end after 24 bytes (72 chars) plus the trailing backslash.
			int lineLength = 70;
			if (!string.IsNullOrWhiteSpace(containerName))
			{
				lines.Add(rootPath + "\\" + containerName + "]");
			}
			else
			{
				// The user is asked for a name until it does not exist in the registry; Cancel
				// aborts the whole export. The chosen name is stored back into containerName.
				while (true)
				{
					containerName = ContainerName.GetNewName(containerName);
					// rootPath begins with "[" in .reg syntax; Registry.GetValue needs the bare
					// key path.
					var container = Registry.GetValue(rootPath.TrimStart('[') + "\\" + containerName, "name.key", null);
					if (container != null)
					{
						if (MessageBox.Show("Контейнер с указанным именем уже существует.\nВведите другое имя.", "Ошибка", MessageBoxButtons.OKCancel) == DialogResult.Cancel) throw new OperationCanceledException();
						continue;
					}
					break;
				}
				lines.Add(rootPath + "\\" + containerName + "]");
			}
            foreach (KeyValuePair<string, byte[]> pair in rawData)
            {
                string[] hexStr = BytesToHex(pair.Value);
                // A trailing backslash after hex: tells regedit the data continues on the next
                // line.
                lines.Add("\"" + pair.Key + "\"=hex:\\");
                string curStr = "";
                for (int i = 0; i < hexStr.Length; i++)
                {
                    curStr += hexStr[i] + ",";
                    // The last line drops its trailing comma and gets no backslash, which ends the
                    // value. An empty byte array adds no data line, leaving the header line
                    // dangling.
                    if (i == hexStr.Length - 1)
                    {
                        lines.Add(curStr.TrimEnd(','));
                        break;
                    }
                    if (curStr.Length > lineLength)
                    {
                        curStr += "\\";
                        lines.Add(curStr);
                        curStr = "";
                    }
                }
            }
            return lines;
		}
        /// <summary>
        /// Конвертирует массив байт в массив строк, представляющих байты в виде шестнадцатеричных значений.
        /// </summary>
        /// <param name="bytes">Массив байт</param>
        /// <returns>Массив строк, содержащих запись соответствующих байт в шестнадцатеричном коде</returns>
		public static string[] BytesToHex(byte[] bytes)
		{
            List<string> str = new List<string>();
			foreach (var item in bytes)
			{
				// Gives two uppercase hex digits per byte, e.g. 0x0A becomes "0A".
				str.Add(BitConverter.ToString(new byte[] { item }));
			}
			return str.ToArray();
		}
        /// <summary>
        /// Конвертирует строку шестнадцатеричных значений в массив байт.
        /// </summary>
        /// <param name="hex">Строка шестнадцатеричных значений без разделителей (например: 73000000ceee0423)</param>
        /// <returns>Массив байт, соответствующий записи этих байт в аргументе</returns>
		public static byte[] HexToBytes(string hex)
		{
            // Example: "7300" becomes { 0x73, 0x00 }.
            return Enumerable.Range(0, hex.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hex.Substring(x, 2), 16)).ToArray();
		}
        /// <summary>
        /// Массив имен файлов ключей
        /// </summary>
		public static readonly string[] keyFiles = new string[]
		{
			"header.key",
			"masks.key",
			"masks2.key",
			"primary.key",
			"primary2.key",
			"name.key"
		};
	}
}
