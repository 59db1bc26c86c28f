/*
 * Runs the application's startup, the licence dialog and the main window's About box, and checks
 * the messages and forms that result. RunProgram starts the non-public static Program.Main through
 * reflection.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AK.Utility;
using Xunit;

namespace ProjectTaskTree.Tests
{
	public class StartTests
	{
		/// <summary>
		/// Main is invoked with no arguments, so it must be parameterless. The list handed over
		/// before the call is returned after Main ends, and the tests compare it with the expected
		/// messages.
		/// </summary>
		private static List<string> RunProgram()
		{
			var texts = new List<string>();
			Ui.OnMessageBox(DialogResult.OK, texts);
			typeof(frmMain).Assembly.GetType("ProjectTaskTree.Program")
				.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
			return texts;
		}

		[Fact]
		public void StartStopsAtLicenceGateWithoutValidLicence()
		{
			Ui.Run(() =>
			{
				Assert.Equal(new[] { "Ошибка чтения лицензии! Приложение будет закрыто." }, RunProgram());

				// With no licence file the read step fails. Writing a minimal RTF file beside the
				// executable lets reading succeed, so the second run fails at the check step
				// instead.
				var licence = Path.Combine(SettingsHelper.GetExePath(), "Licence-ru.rtf");
				File.WriteAllText(licence, @"{\rtf1\ansi Licence text\par}");
				try
				{
					Assert.Equal(new[] { "Ошибка проверки лицензии! Приложение будет закрыто." }, RunProgram());
				}
				finally
				{
					// Deleted in finally so that a failed assertion does not leave the file for
					// later runs.
					File.Delete(licence);
				}
				// Neither failed start may leave a form open.
				Assert.Empty(Application.OpenForms);
			});
		}

		[Fact]
		public void LicenceFormShowsTextAndAcceptReturnsOk()
		{
			Ui.Run(() =>
			{
				var file = Path.GetTempFileName();
				File.WriteAllText(file, @"{\rtf1\ansi Licence text\par}");
				var form = new frmLicence(file);
				Ui.OnDialog<frmLicence>(f => Ui.Field<Button>(f, "btnAccept").PerformClick());
				Assert.Equal(DialogResult.OK, form.ShowDialog());
				Assert.Contains("Licence text", Ui.Field<RichTextBox>(form, "rtbLicence").Text);
			});
		}

		[Fact]
		public void MainWindowOpensTitledWithProductAndShowsAbout()
		{
			Ui.Run(() =>
			{
				var main = Ui.StartMain();
				Assert.Equal("ProjectTaskTree", main.Text);

				string shown = null;
				About shownForm = null;
				Ui.OnDialog<About>(about =>
				{
					shownForm = about;
					shown = Ui.Field<Label>(about, "lblProduct").Text + " " + Ui.Field<Label>(about, "lblVersion").Text;
					Ui.Field<Button>(about, "btnOk").PerformClick();
				});
				Ui.Field<ToolStripButton>(main, "toolStripButtonAbout").PerformClick();
				// The About box shows the product label and the version label joined by a space.
				Assert.Equal("ProjectTaskTree Версия 1.0.0.0", shown);
				// Closing the box through its OK button must also dispose it.
				Assert.True(shownForm.IsDisposed);
			});
		}
	}
}
