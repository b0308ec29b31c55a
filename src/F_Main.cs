/*
 * Main window that turns a key folder or a .reg file into registry data, then either writes it to
 * a chosen .reg file or imports it at once. Choosing the source sets modifyRegMode. The convert
 * handler then builds a RegKeyFile and either writes its data lines to the target or hands it to
 * ImportDataToRegistry. Each step is reported through the shared static log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Norbeto {
	public partial class F_Main : Form {
		/// <summary>
		/// Static and assigned in the constructor, so it is null until the first F_Main is built.
		/// </summary>
		public static Log log;
		private string path;
		/// <summary>
		/// True after a .reg source is chosen and false after a valid key folder. It is left
		/// unchanged when a key folder fails validation.
		/// </summary>
		private bool modifyRegMode;

		public F_Main() {
			InitializeComponent();
			log = new Log(RTB_Log);
			log.Message("Программа запущена.");
		}

		private void BT_Key_Browse_Click(object sender, EventArgs e) {
			if (OFD_Key.ShowDialog() == DialogResult.OK) {
				if (OFD_Key.SafeFileName.EndsWith(".reg", StringComparison.OrdinalIgnoreCase)) {
					modifyRegMode = true;
					TB_Key.Text = OFD_Key.FileName;
					// Dropping the last four characters removes ".reg", so C:\a\b.reg gives
					// C:\a\b_modified.reg. Any earlier target is overwritten.
					TB_Target.Text = OFD_Key.FileName.Remove(OFD_Key.FileName.Length - 4) + "_modified.reg";
				} else {
					// Cutting off the file name keeps the folder with its trailing backslash, so
					// C:\k\header.key gives C:\k\. An invalid folder leaves the mode and both boxes
					// unchanged.
					path = OFD_Key.FileName.Remove(OFD_Key.FileName.Length - OFD_Key.SafeFileName.Length);
					if (RegKey.IsKeysetValid(path)) {
						modifyRegMode = false;
						TB_Key.Text = OFD_Key.FileName;
						// An existing target path is kept when switching to a key folder.
						if (TB_Target.Text == "") {
							TB_Target.Text = path + "Электронная подпись.reg";
						}
					}
				}
			}
		}

		private void BT_Target_Browse_Click(object sender, EventArgs e) {
			if (SFD_Target.ShowDialog() == DialogResult.OK) {
				TB_Target.Text = SFD_Target.FileName;
			}
		}

		private void BT_Help_Click(object sender, EventArgs e) {
			MessageBox.Show("Folkey - это программа, позволяющая конвертировать закрытый ключ сертификата " +
					"из файлов формата key в файл записи реестра.", "");
		}

		private void BT_Convert_Click(object sender, EventArgs e) {
			if(TB_Key.Text == string.Empty) {
				log.Message("Не выбран файл ключа!");
				MessageBox.Show("Выберите файл ключа.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
				log.Message("Операция отменена.");
				log.AddDivider();
				return;
			}
			// In import mode the target box is disabled and unused, so an empty target is an error
			// only when preparing a file.
			if(TB_Target.Text == "" && radioPrepare.Checked) {
				log.Message("Не указан путь для записи результирующего файла!");
				MessageBox.Show("Выберите путь для записи конвертированного файла.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
				log.Message("Операция отменена.");
				log.AddDivider();
				return;
			}

			try {
				if(modifyRegMode) {
					RegKeyFile keyset = new RegKeyFile(new FileInfo(TB_Key.Text));
					// Files with duplicate names are refused. The exception falls through to the
					// general catch below and is logged there.
					if(keyset.AreConflictingNamesPresent())
						throw new InvalidOperationException("В выбранном файле присутствуют ключи с одинаковыми наименованиями. " +
							"Во избежание потери данных обработка таких данных отключена.");
					if(radioPrepare.Checked) {
						log.Message(string.Format("Файл модицифирован. Запись данных в {0}...", TB_Target.Text));
						File.WriteAllLines(TB_Target.Text, keyset.GetDataLines(), System.Text.Encoding.GetEncoding("UCS-2"));
						log.Message("Файл успешно создан.");
					} else {
						ImportDataToRegistry(keyset);
					}
				} else {
					RegKeyFile result = new RegKeyFile();
					result.AddKey(new RegKey(new FileInfo(TB_Key.Text)));
					if(radioPrepare.Checked) {
						log.Message("Запись данных в файл " + TB_Target.Text + "...");
						File.WriteAllLines(TB_Target.Text, result.GetDataLines(), System.Text.Encoding.GetEncoding("UCS-2"));
					} else {
						ImportDataToRegistry(result);
					}
				}

				// A failure to open the folder is only logged and does not abort the operation.
				if(CB_OpenFolder.Checked && radioPrepare.Checked) {
					try {
						System.Diagnostics.Process.Start("explorer.exe", "/select," + TB_Target.Text);
					} catch(Exception ex) {
						log.Message("Не удалось открыть папку с файлом: " + ex.Message);
					}
				}
				log.Message("Операция завершена!");
				log.AddDivider();

				if(CB_Close.Checked) {
					Dispose();
				}
			} catch(OperationCanceledException) {
				log.Message("Операция отменена.");
				log.AddDivider();
			} catch(IOException ex) {
				// The IOException, UnauthorizedAccessException and ArgumentException branches log
				// without adding a divider.
				log.Message("Ошибка чтения/записи файла: " + ex.Message);
				log.Message(ex.StackTrace);
			} catch(UnauthorizedAccessException ex) {
				log.Message("Недостаточно прав для выполнения операции: " + ex.Message);
			} catch(ArgumentException ex) {
				log.Message("Некорректный аргумент метода: " + ex.Message);
				log.Message(ex.StackTrace);
			} catch(Exception ex) {
				log.Message("Ошибка: " + ex.Message);
				log.Message(ex.StackTrace);
			}
		}

		private void ImportDataToRegistry(RegKeyFile keyset) {
			// The relative name resolves against the current working directory. A leftover copy
			// would carry the Hidden attribute set below, and overwriting a hidden file in create
			// mode fails, so any old copy is deleted first.
			string tempFile = "_cert.reg";
			if(File.Exists(tempFile))
				File.Delete(tempFile);

			log.Message("Создание временного файла ключей реестра...");
			File.WriteAllLines(tempFile, keyset.GetDataLines(), System.Text.Encoding.GetEncoding("UCS-2"));
			File.SetAttributes(tempFile, FileAttributes.Hidden | FileAttributes.Temporary);
			log.Message("Импорт электронной подписи в реестр...");
			try {
				// The .reg file is opened through its shell association, and the method waits for
				// that process to end. The finally block deletes the temporary file whether the
				// import succeeds or throws.
				System.Diagnostics.Process.Start(tempFile).WaitForExit();
			} catch(OperationCanceledException) {
				log.Message("Импорт отменён.");
			} finally {
				File.Delete(tempFile);
				log.Message("Временный файл удалён.");
			}
		}

		private void BT_LogClear_Click(object sender, EventArgs e) {
			log.Clear();
		}

		private void BT_LogSave_Click(object sender, EventArgs e) {
			log.SaveToFile();
		}

		private void RadioImport_CheckedChanged(object sender, EventArgs e) {
			// Import mode needs no target path, so the target group and the open-folder option are
			// disabled. Choosing prepare re-enables both.
			if(radioImport.Checked) {
				GB_Target.Enabled = false;
				CB_OpenFolder.Enabled = false;
			} else {
				GB_Target.Enabled = true;
				CB_OpenFolder.Enabled = true;
			}
		}
	}
}
