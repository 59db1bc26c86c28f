using System;
using System.IO;
using AK.Utility;

namespace ProjectTaskTree.Common.Log
{
	public enum LogLevel
	{
		INFO
	}

	/// <summary>
	/// Лог-файл программы в папке настроек
	/// </summary>
	public class SimpleLogger
	{
		public static string Filename
		{
			get { return SettingsHelper.GetSettingsFilePath("ProjectTaskTree.log"); }
		}

		/// <param name="append">дописывать в существующий лог, иначе начать новый</param>
		public SimpleLogger(bool append)
		{
			SettingsHelper.EnsureSettingsFolderExists();
			if (!append)
				File.WriteAllText(Filename, string.Empty);
		}

		public void WriteFormattedLog(DateTime dateTime, LogLevel level, string text)
		{
			File.AppendAllText(Filename, string.Format("{0:dd.MM.yyyy HH:mm:ss} [{1}] {2}{3}", dateTime, level, text, Environment.NewLine));
		}
	}
}
