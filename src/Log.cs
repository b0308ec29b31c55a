/*
 * Appends time-stamped lines to a rich text box, keeps the view on the newest line, and saves the
 * box text to the local application data folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Norbeto {
	public class Log {
		/// <summary>
		/// Built from the assembly name, so an assembly named App logs to App_log.txt.
		/// </summary>
		private static readonly string logFilename = Assembly.GetExecutingAssembly().GetName().Name + "_log.txt";
		private readonly RichTextBox output;

		public void Message(string message) {
			Message(true, message);
		}

		private void Message(bool addTime, string message) {
			if(addTime) {
				output.AppendText(GetCurrentTime() + " | " + message + "\n");
			} else {
				output.AppendText(message + "\n");
			}
			// Moving the caret to the end before scrolling keeps the newest line visible.
			output.Select(output.Text.Length, 0);
			output.ScrollToCaret();
		}

		private static string GetLogFilename() {
			return logFilename;
		}

		public void Clear() {
			output.Text = string.Empty;
		}

		public void AddDivider() {
			Message(false, "==========================");
		}

		private string GetContentToSave() {
			return string.Join("\n", output.Lines) + "\n";
		}

		public void SaveToFile() {
			// The text is read after the save notice is added, so the file includes that notice
			// but not the confirmation line or the final divider.
			AddDivider();
			Message("Сохранение лога...");
			string data = GetContentToSave();
			File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + GetLogFilename(), data);
			Message("Данные сохранены в файл " + GetLogFilename() + ".");

			AddDivider();
		}

		private static string GetCurrentTime() {
			TimeSpan time = DateTime.Now.TimeOfDay;
			// Time of day only, zero-padded, so 9:05:03 becomes 09:05:03.
			return string.Format("{0:D2}:{1:D2}:{2:D2}", time.Hours, time.Minutes, time.Seconds);
		}

		public Log(RichTextBox outputBox) {
			this.output = outputBox;
		}
	}
}
