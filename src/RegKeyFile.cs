/*
 * Parses a .reg text into one RegKey per Keys section, then rebuilds .reg lines for those keys
 * under the current user's registry path. The constructor or AddKey fills the list, and
 * GetDataLines writes the header, builds the root path, and appends each key's lines in order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Norbeto
{
	public class RegKeyFile
	{
		private readonly List<RegKey> keys = new List<RegKey>();

		public RegKeyFile()
		{
		}

		public RegKeyFile(FileInfo regFile)
		{
			string text = File.ReadAllText(regFile.FullName);
			F_Main.log.Message("Анализ файла...");
			Match match = new Regex("((\\[.+\\\\Keys.*](?>\\r|\\n| )*(?>(?>\\\"name.key\\\"|\\\"header.key\\\"|\\\"primary.key\\\"|\\\"primary2.key\\\"|\\\"masks.key\\\"|\\\"masks2.key\\\")=hex:(?>\\w|\\\\|\\r|\\n|,| )*)+)+)").Match(text);
			if (match.Success)
			{
				// Group 2 repeats once per bracketed Keys section with its hex values, so each
				// capture holds one key set.
				CaptureCollection captures = match.Groups[2].Captures;
				for (int i = 0; i < captures.Count; i++)
				{
					// Splitting on CR and LF with empty entries removed gives RegKey one string
					// per text line.
					AddKey(new RegKey(captures[i].Value.Split("\n\r".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)));
				}
			}
			else
			{
				F_Main.log.Message("Выбранный файл не содержит ключей электронной подписи.");
				throw new OperationCanceledException();
			}
		}

		public void AddKey(RegKey key)
		{
			keys.Add(key);
		}

		public List<string> GetDataLines()
		{
			Log log = F_Main.log;
			string rootPath = "[HKEY_LOCAL_MACHINE\\SOFTWARE";
			log.Message("Проверка разрядности системы...");
			if (Environment.Is64BitOperatingSystem)
			{
				log.Message("Система 64-разрядная.");
				rootPath += "\\Wow6432Node\\Crypto Pro";
			}
			else
			{
				log.Message("Система 32-разрядная.");
				rootPath += "\\Crypto Pro";
			}
			log.Message("Проверка идентификатора пользователя...");
			string sid = WindowsIdentity.GetCurrent().User.Value;
			log.Message("SID = " + sid);
			rootPath += "\\Settings\\Users\\" + sid + "\\Keys";
			log.Message("Формирование данных для записи...");
			List<string> lines = new List<string>()
			{
				"Windows Registry Editor Version 5.00",
				""
			};
			foreach (var key in keys)
			{
				// ToRegFileLines may ask for a container name and throw OperationCanceledException
				// on Cancel, which ends the whole build.
				lines.AddRange(key.ToRegFileLines(rootPath));
			}
			return lines;
		}

		public bool AreConflictingNamesPresent()
		{
			List<string> names = new List<string>();
			for (int i = 0; i < keys.Count; i++)
			{
				// Keys without name.key all share string.Empty, so two such keys count as a
				// conflict.
				if (names.Contains(keys[i].containerName)) return true;
				names.Add(keys[i].containerName);
			}
			return false;
		}
    }
}
