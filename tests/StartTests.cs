/*
 * Creates the main form, checks its icon, saves the static log to Security_log.txt under local
 * application data, then checks that clearing drops the expected startup line.
 */
using System;
using System.IO;
using Norbeto;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
	[Fact]
	public void StartsWithIconAndSavesAndClearsTheLog()
	{
		var form = new F_Main();
		Assert.NotNull(form.Icon);

		string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
		Directory.CreateDirectory(folder);
		string file = Path.Combine(folder, "Security_log.txt");
		F_Main.log.SaveToFile();
		string saved = File.ReadAllText(file);
		Assert.Contains("Программа запущена.", saved);
		Assert.Contains("Сохранение лога...", saved);

		F_Main.log.Clear();
		F_Main.log.SaveToFile();
		Assert.DoesNotContain("Программа запущена.", File.ReadAllText(file));
	}
}
