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
			string str = File.ReadAllText(regFile.FullName);
			F_Main.log.Message("Анализ файла...");
			// Group 2 captures once per [..\Keys..] block followed by its key values, so each
			// capture becomes one RegKey.
			Match match = new Regex("((\\[.+\\\\Keys.*](?>\\r|\\n| )*(?>(?>\\\"name.key\\\"|\\\"header.key\\\"|\\\"primary.key\\\"|\\\"primary2.key\\\"|\\\"masks.key\\\"|\\\"masks2.key\\\")=hex:(?>\\w|\\\\|\\r|\\n|,| )*)+)+)").Match(str);
			if (match.Success)
			{
				CaptureCollection captures = match.Groups[2].Captures;
				for (int i = 0; i < captures.Count; i++)
				{
					// Lines are split on both CR and LF with empty entries dropped, so CRLF and LF
					// files give the same lines.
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
			string str = "[HKEY_LOCAL_MACHINE\\SOFTWARE";
			log.Message("Проверка разрядности системы...");
			// The 64-bit branch writes under Wow6432Node, the 32-bit registry view.
			if (Environment.Is64BitOperatingSystem)
			{
				log.Message("Система 64-разрядная.");
				str += "\\Wow6432Node\\Crypto Pro";
			}
			else
			{
				log.Message("Система 32-разрядная.");
				str += "\\Crypto Pro";
			}
			log.Message("Проверка идентификатора пользователя...");
			// Keys are placed under the SID of the user running the program, not of any other
			// account.
			string value = WindowsIdentity.GetCurrent().User.Value;
			log.Message("SID = " + value);
			str = str + "\\Settings\\Users\\" + value + "\\Keys";
			log.Message("Формирование данных для записи...");
			List<string> list = new List<string>()
			{
				"Windows Registry Editor Version 5.00",
				""
			};
			foreach (var registryKey in keys)
			{
				list.AddRange(registryKey.ToRegFileLines(str));
			}
			return list;
		}

		public bool AreConflictingNamesPresent()
		{
			List<string> list = new List<string>();
			for (int i = 0; i < keys.Count; i++)
			{
				// Containers without a name share the empty string, so two unnamed keys also count
				// as a conflict.
				if (list.Contains(keys[i].containerName)) return true;
				list.Add(keys[i].containerName);
			}
			return false;
		}
    }
}
