/*
 * Builds key folders and .reg files in a fresh temporary folder, passes them through RegKey,
 * RegKeyFile and the F_Main form, and checks the registry text produced. Expected key paths use
 * the Wow6432Node branch and the running user's S-1-22-1-<uid> SID, while input files use another
 * SID, so a pass shows the SID was replaced. ValueBytes parses hex values back so output can be
 * compared byte for byte with the inputs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Norbeto;
using Xunit;

public class ConversionTests
{
	[DllImport("libc")]
	private static extern uint getuid();

	private static readonly string userKeys = "[HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Crypto Pro\\Settings\\Users\\S-1-22-1-" + getuid() + "\\Keys\\";
	private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
	private readonly F_Main form;
	private const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;

	/// <summary>
	/// xUnit creates a new instance for each test, so every test gets its own form and empty
	/// folder.
	/// </summary>
	public ConversionTests()
	{
		form = new F_Main();
		Directory.CreateDirectory(folder);
	}

	/// <summary>
	/// Four fixed bytes followed by the name in the default encoding, so each container name gives
	/// a distinct value.
	/// </summary>
	private static byte[] NameKey(string name)
	{
		return new byte[] { 4, 3, 2, 1 }.Concat(Encoding.Default.GetBytes(name)).ToArray();
	}

	private object Field(string name)
	{
		return typeof(F_Main).GetField(name, hidden).GetValue(form);
	}

	private string WriteKeyFolder(params string[] leftOut)
	{
		foreach (string file in RegKey.keyFiles.Except(leftOut))
		{
			// Other files get file.Length*5 bytes of i*7 cut to a byte: header.key, ten
			// characters, gets 50 bytes 0, 7, 14, ..., and 37*7=259 wraps to 3.
			byte[] data = file == "name.key" ? NameKey("container") : Enumerable.Range(0, file.Length * 5).Select(i => (byte)(i * 7)).ToArray();
			File.WriteAllBytes(Path.Combine(folder, file), data);
		}
		return Path.Combine(folder, "header.key");
	}

	private string WriteRegFile(string first, string second)
	{
		string text = "Windows Registry Editor Version 5.00\n\n";
		foreach (string name in new[] { first, second })
		{
			// header.key is split across a backslash-continued line to exercise continuation
			// parsing and reads back as 0x30 to 0x34.
			text += "[HKEY_LOCAL_MACHINE\\SOFTWARE\\Crypto Pro\\Settings\\Users\\S-1-5-21-1-2-3-1001\\Keys\\" + name + "]\n" +
				"\"header.key\"=hex:30,31,32,\\\n  33,34\n" +
				"\"name.key\"=hex:" + string.Join(",", RegKey.BytesToHex(NameKey(name))) + "\n\n";
		}
		string file = Path.Combine(folder, "cert.reg");
		// Converted to CRLF line endings, as in exported registry files.
		File.WriteAllText(file, text.Replace("\n", "\r\n"));
		return file;
	}

	/// <summary>
	/// Reads back the bytes of one value, checking that every line but the last holds 24 bytes and
	/// is continued with a backslash.
	/// </summary>
	private static byte[] ValueBytes(List<string> lines, int keyLine, string name)
	{
		int i = lines.IndexOf("\"" + name + "\"=hex:\\", keyLine) + 1;
		string hex = "";
		for (; lines[i].EndsWith("\\"); i++)
		{
			// A full line is 24 "xx," groups, 72 characters, plus the backslash: 73.
			Assert.Equal(24 * 3 + 1, lines[i].Length);
			hex += lines[i].TrimEnd('\\');
		}
		Assert.False(lines[i].EndsWith(","));
		hex += lines[i];
		return hex.Split(',').Select(b => Convert.ToByte(b, 16)).ToArray();
	}

	[Fact]
	public void ConvertsKeyFolderForThisUser()
	{
		RegKeyFile result = new RegKeyFile();
		result.AddKey(new RegKey(new FileInfo(WriteKeyFolder())));
		List<string> lines = result.GetDataLines();

		Assert.Equal("Windows Registry Editor Version 5.00", lines[0]);
		int keyLine = lines.IndexOf(userKeys + "container]");
		Assert.True(keyLine > 0);
		foreach (string file in RegKey.keyFiles)
			Assert.Equal(File.ReadAllBytes(Path.Combine(folder, file)), ValueBytes(lines, keyLine, file));
	}

	[Fact]
	public void RewritesRegFileForThisUser()
	{
		string target = Path.Combine(folder, "cert_modified.reg");
		((TextBox)Field("TB_Key")).Text = WriteRegFile("первый", "второй");
		((TextBox)Field("TB_Target")).Text = target;
		((RadioButton)Field("radioPrepare")).Checked = true;
		typeof(F_Main).GetField("modifyRegMode", hidden).SetValue(form, true);
		// The click handler is private, so it is invoked through reflection with a null sender.
		typeof(F_Main).GetMethod("BT_Convert_Click", hidden).Invoke(form, new object[] { null, EventArgs.Empty });
		// The written file is read back as UTF-16.
		List<string> lines = File.ReadAllLines(target, Encoding.Unicode).ToList();

		foreach (string name in new[] { "первый", "второй" })
		{
			int keyLine = lines.IndexOf(userKeys + name + "]");
			Assert.True(keyLine > 0);
			Assert.Equal(new byte[] { 0x30, 0x31, 0x32, 0x33, 0x34 }, ValueBytes(lines, keyLine, "header.key"));
			Assert.Equal(NameKey(name), ValueBytes(lines, keyLine, "name.key"));
		}
	}

	[Fact]
	public void RefusesIncompleteFolderKeylessRegAndRepeatedNames()
	{
		// A folder without masks2.key must abort with OperationCanceledException.
		Assert.Throws<OperationCanceledException>(() => new RegKey(new FileInfo(WriteKeyFolder("masks2.key"))));

		string noKeys = Path.Combine(folder, "empty.reg");
		File.WriteAllText(noKeys, "Windows Registry Editor Version 5.00\r\n\r\n[HKEY_CURRENT_USER\\Software\\Keys\\x]\r\n\"other\"=\"1\"\r\n");
		Assert.Throws<OperationCanceledException>(() => new RegKeyFile(new FileInfo(noKeys)));

		// Two keys with the same name in one file must be reported as conflicting.
		Assert.True(new RegKeyFile(new FileInfo(WriteRegFile("same", "same"))).AreConflictingNamesPresent());
	}
}
