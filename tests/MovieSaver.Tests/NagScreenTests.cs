/*
 * Checks the trial screen shown before the main window. It covers the days left and the bar width
 * for a fresh and an expired trial, the key entry part that makes the dialog taller, pasting a
 * serial from the clipboard, and rejecting a wrong key. The trial start is read from a file in the
 * home folder, which tests remove or write and the TearDown deletes again.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace MovieSaver.Tests
{
	[TestFixture]
	public class NagScreenTests : UiTest
	{
		[TearDown]
		public void ForgetFirstUse()
		{
			File.Delete(TestSupport.FirstUseFile);
		}

		[Test]
		public void FreshTrialShowsSevenDaysAndFullBar()
		{
			// Removing the file makes this the first use, so all seven days remain and the bar
			// keeps its full 200 pixels.
			File.Delete(TestSupport.FirstUseFile);
			string sShown = null;
			FormMovieSaver oForm = new FormMovieSaver();
			TestSupport.WhenShown<NagScreen>(delegate(NagScreen oNag)
			{
				Label oDays = TestSupport.Get<Label>(oNag, "label_NumberOfDays");
				sShown = TestSupport.Get<Label>(oNag, "label_DemoInfo").Text + "|" + oDays.Text + "|" + TestSupport.Get<PictureBox>(oNag, "pic_TrialTimeBar").Width + "|" +
					(oDays.Left == TestSupport.Get<Label>(oNag, "label_RemainingDaysText").Right) + "|" + oNag.Height;
				TestSupport.Get<Button>(oNag, "button_ContinueTrial").PerformClick();
			});
			oForm.Show();
			Assert.AreEqual("The demo version of Movie Saver 2.0 is running.|7|200|True|283", sShown);
			Assert.IsTrue(oForm.Visible);
		}

		[Test]
		public void ExpiredTrialLeavesOnlyQuitWhichEndsTheProgram()
		{
			// The file holds seconds since the Unix epoch. Writing now minus 8 * 86400 seconds
			// puts the first use eight days back, past the seven-day trial.
			File.WriteAllText(TestSupport.FirstUseFile, ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds - 8 * 86400).ToString());
			string sShown = null;
			FormMovieSaver oForm = new FormMovieSaver();
			// an empty bar: Mono keeps a control at least 1 pixel wide
			TestSupport.WhenShown<NagScreen>(delegate(NagScreen oNag)
			{
				sShown = TestSupport.Get<Label>(oNag, "label_DemoInfo").Text + "|" + TestSupport.Get<Label>(oNag, "label_RemainingDaysText").Text + "|" +
					TestSupport.Get<Label>(oNag, "label_NumberOfDays").Visible + "|" + (TestSupport.Get<PictureBox>(oNag, "pic_TrialTimeBar").Width < 2) + "|" +
					TestSupport.Get<Button>(oNag, "button_ContinueTrial").Enabled;
				TestSupport.Get<Button>(oNag, "button_Quit").PerformClick();
			});
			oForm.Show();
			Assert.AreEqual("The demo version of Movie Saver 2.0 has expired.|The trial period is over.|False|True|False", sShown);
			// Quit may either dispose the window or just hide it, so both outcomes are accepted.
			Assert.IsTrue(oForm.IsDisposed || !oForm.Visible);
		}

		private static readonly string[] s_aKeyBoxes = new string[] { "textBox_KeyBoxOne", "textBox_KeyBoxTwo", "textBox_KeyBoxThree", "textBox_KeyBoxFour", "textBox_KeyBoxFive" };

		/// <summary>The registration dialog as the program makes it, after Enter key.</summary>
		private static NagScreen ShowKeyEntry()
		{
			FormMovieSaver oForm = new FormMovieSaver();
			// Builds the dialog with the window's own registration object, as the program does,
			// without going through the window's start.
			NagScreen oNag = new NagScreen(TestSupport.Get<EMRegSysLib.IEMRegSys>(oForm, "oRegSys"), oForm);
			oNag.Show();
			TestSupport.Get<Button>(oNag, "button_EnterKey").PerformClick();
			return oNag;
		}

		private static string KeyBoxTexts(NagScreen oNag)
		{
			return string.Join("|", Array.ConvertAll(s_aKeyBoxes, delegate(string sBox) { return TestSupport.Get<TextBox>(oNag, sBox).Text; }));
		}

		[Test]
		public void EnterKeyGrowsDialogMovesAlongBoxesAndCancelShrinksIt()
		{
			NagScreen oNag = ShowKeyEntry();
			TextBox oBoxOne = TestSupport.Get<TextBox>(oNag, "textBox_KeyBoxOne");
			TextBox oBoxTwo = TestSupport.Get<TextBox>(oNag, "textBox_KeyBoxTwo");
			// 377 is the height with the key boxes shown, against 283 without them.
			Assert.AreEqual(377, oNag.Height);
			Assert.IsTrue(oBoxOne.Visible && TestSupport.Get<TextBox>(oNag, "textBox_KeyBoxFive").Visible);
			Assert.IsFalse(TestSupport.Get<Button>(oNag, "button_EnterKey").Visible);

			oBoxOne.Focus();
			// Six characters fill a box and move the focus to the next one.
			oBoxOne.Text = "ABCDEF";
			Assert.AreSame(oBoxTwo, oNag.ActiveControl);
			oBoxTwo.Text = "GHIJKLMNO";
			// Longer text is cut to six characters, so "GHIJKLMNO" becomes "GHIJKL" and focus
			// moves on again.
			Assert.AreEqual("GHIJKL", oBoxTwo.Text);
			Assert.AreSame(TestSupport.Get<TextBox>(oNag, "textBox_KeyBoxThree"), oNag.ActiveControl);

			TestSupport.Get<Button>(oNag, "button_Cancel").PerformClick();
			Assert.AreEqual(283, oNag.Height);
			Assert.IsFalse(oBoxOne.Visible);
			Assert.IsTrue(TestSupport.Get<Button>(oNag, "button_EnterKey").Visible);
		}

		[Test]
		public void PasteSplitsSerialOrKeyAndRejectsOtherText()
		{
			NagScreen oNag = ShowKeyEntry();
			Button oPaste = TestSupport.Get<Button>(oNag, "button_PasteFromClipboard");

			// The space, angle brackets, dashes and line break around the serial are stripped
			// before it is split into five groups of six.
			Clipboard.SetText(" <ABCDEF-GHIJKL-MNOPQR-STUVWX-YZ0123>\n");
			oPaste.PerformClick();
			Assert.AreEqual("ABCDEF|GHIJKL|MNOPQR|STUVWX|YZ0123", KeyBoxTexts(oNag));

			// 30 characters without dashes are split into five groups of six, and their case is
			// kept.
			Clipboard.SetText("abcdefghijklmnopqrstuvwxyz0123");
			oPaste.PerformClick();
			Assert.AreEqual("abcdef|ghijkl|mnopqr|stuvwx|yz0123", KeyBoxTexts(oNag));

			// Text that is too short and a serial with only two groups both bring the same
			// message.
			foreach (string sText in new string[] { "abc", "ABCDEF-GHIJKL" })
			{
				Clipboard.SetText(sText);
				string[] aMessage = TestSupport.AnswerMessage(DialogResult.OK);
				oPaste.PerformClick();
				Assert.AreEqual("The clipboard holds no serial number in a valid format.", aMessage[0], sText);
			}
		}

		[Test]
		public void CheckKeyRefusesTheSerialByName()
		{
			NagScreen oNag = ShowKeyEntry();
			foreach (string sBox in s_aKeyBoxes)
				TestSupport.Get<TextBox>(oNag, sBox).Text = "A1B2C3";

			string[] aMessage = TestSupport.AnswerMessage(DialogResult.OK);
			TestSupport.Get<Button>(oNag, "button_CheckKey").PerformClick();
			Assert.AreEqual("The key \"A1B2C3-A1B2C3-A1B2C3-A1B2C3-A1B2C3\" is not valid.", aMessage[0]);
			Assert.IsFalse(TestSupport.Get<Button>(oNag, "button_Register").Visible);
		}
	}
}
