/*
 * Checks that choosing a language from the window's menu stores its LCID in the registry. A window
 * created afterward takes the place of the restart and must show the nag screen, labels, tooltip,
 * menu and resource strings in that language, with its menu item checked.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace MovieSaver.Tests
{
	[TestFixture]
	public class LanguageTests : UiTest
	{
		/// <summary>
		/// Chooses a language from the menu. Application.Restart can't restart a test runner, so
		/// it throws there, after the choice is stored.
		/// </summary>
		private static void Choose(FormMovieSaver oForm, string sItem)
		{
			try
			{
				TestSupport.Get<ToolStripMenuItem>(oForm, sItem).PerformClick();
				// Assert.Fail throws NUnit's own exception, not NotSupportedException. It escapes
				// the catch and fails the test if the click returns normally.
				Assert.Fail("no restart");
			}
			catch (NotSupportedException)
			{
			}
			// Disposing the forms means the next window is built fresh and reads the stored
			// language, as a restarted program would.
			TestSupport.EndTest();
		}

		private static string Texts(FormMovieSaver oForm)
		{
			// Joins texts from four sources: a label, a tooltip, a menu item and a string from the
			// window's ResourceManager. Each of them must follow the chosen language.
			return TestSupport.Get<Label>(oForm, "OpenLabel").Text + "|" + TestSupport.Get<ToolTip>(oForm, "ToolTips").GetToolTip(TestSupport.Get<PictureBox>(oForm, "ChangeBtn")) + "|" +
				TestSupport.Get<ToolStripMenuItem>(oForm, "FormMenuLanguage").Text + "|" + TestSupport.Get<ResourceManager>(oForm, "resources").GetString("TXT_FLV_UNKNOWNURL");
		}

		[Test]
		public void GermanFromTheMenuAfterRestartAndEnglishBringsEnglishBack()
		{
			Choose(TestSupport.StartMainWindow(), "germanToolStripMenuItem");
			// 1031 is the LCID for German; it is stored as a string.
			Assert.AreEqual("1031", Registry.CurrentUser.OpenSubKey("SOFTWARE\\Ralbevel Media\\Movie Saver 2.0").GetValue("LCID"));

			string sNag = null;
			FormMovieSaver oForm = new FormMovieSaver();
			TestSupport.WhenShown<NagScreen>(delegate(NagScreen oNag)
			{
				sNag = TestSupport.Get<Label>(oNag, "label_DemoInfo").Text + "|" + TestSupport.Get<Button>(oNag, "button_ContinueTrial").Text;
				TestSupport.Get<Button>(oNag, "button_ContinueTrial").PerformClick();
			});
			oForm.Show();
			Assert.AreEqual("Die Testversion von Movie Saver 2.0 läuft.|Test fortsetzen", sNag);
			Assert.AreEqual("Adresse der Videoseite:|Video speichern|Sprache|Unter dieser Adresse wurde kein Video gefunden.", Texts(oForm));
			Assert.IsTrue(TestSupport.Get<ToolStripMenuItem>(oForm, "germanToolStripMenuItem").Checked);
			Assert.IsFalse(TestSupport.Get<ToolStripMenuItem>(oForm, "englishToolStripMenuItem").Checked);

			// Choosing English replaces the stored value, so the next window must be back to the
			// English texts.
			Choose(oForm, "englishToolStripMenuItem");
			oForm = TestSupport.StartMainWindow();
			Assert.AreEqual("Address of the video page:|Save the video|Language|No video was found at this address.", Texts(oForm));
			Assert.IsTrue(TestSupport.Get<ToolStripMenuItem>(oForm, "englishToolStripMenuItem").Checked);
		}
	}
}
