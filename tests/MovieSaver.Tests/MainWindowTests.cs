/*
 * Checks the main window's own behavior once the trial screen has been passed. That covers the
 * splash before it, the menu entries, the hover images of the title buttons, dragging the window,
 * the menu button's popup with the About box, and skin images read from a folder beside the
 * program. Colors are compared by sampling pixel (1,1) of a button's image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace MovieSaver.Tests
{
	[TestFixture]
	public class MainWindowTests : UiTest
	{
		/// <summary>
		/// These are the colors of the normal and hover button images at the sampled pixel.
		/// </summary>
		private static readonly Color c_oNormal = Color.FromArgb(0x60, 0x68, 0x70);
		private static readonly Color c_oHover = Color.FromArgb(0x4A, 0x90, 0xE2);

		[Test]
		public void StartShowsSplashThenTrialThenMainWindowWithMenu()
		{
			bool bSplashShown = false;
			// The timer is set before the window starts, so the splash is caught while it is
			// visible.
			TestSupport.WhenShown<Splash>(delegate { bSplashShown = true; });
			Thread.Sleep(100);
			FormMovieSaver oForm = TestSupport.StartMainWindow();

			Assert.IsTrue(bSplashShown);
			Assert.IsTrue(oForm.Visible);
			Assert.AreEqual(c_oNormal, TestSupport.Pixel(TestSupport.Get<PictureBox>(oForm, "CloseBtn").Image));
			List<string> aEntries = new List<string>();
			foreach (ToolStripItem oItem in TestSupport.Get<ContextMenuStrip>(oForm, "FormMenu").Items)
				aEntries.Add(oItem.Text);
			foreach (ToolStripItem oItem in TestSupport.Get<ToolStripMenuItem>(oForm, "FormMenuLanguage").DropDownItems)
				aEntries.Add(oItem.Text);
			// Empty entries are separators. The language submenu's items come after the top-level
			// ones because a second loop appends them.
			Assert.AreEqual("YouTube|Google Video|Clipfish|MyVideo|videU|IFILM|Dailymotion|blip.tv|sevenload|Metacafe|MySpace|Yahoo! Video|Veoh||Language||About|English|Deutsch|Nederlands|Français",
				string.Join("|", aEntries.ToArray()));
		}

		[Test]
		public void ButtonsChangeImageUnderTheMouse()
		{
			FormMovieSaver oForm = TestSupport.StartMainWindow();
			foreach (string sButton in new string[] { "CloseBtn", "MinimizeBtn", "MenuBtn" })
			{
				PictureBox oButton = TestSupport.Get<PictureBox>(oForm, sButton);
				TestSupport.Raise(oButton, "OnMouseEnter", EventArgs.Empty);
				Assert.AreEqual(c_oHover, TestSupport.Pixel(oButton.Image), sButton);
				TestSupport.Raise(oButton, "OnMouseLeave", EventArgs.Empty);
				Assert.AreEqual(c_oNormal, TestSupport.Pixel(oButton.Image), sButton);
			}
		}

		[Test]
		public void WindowIsDraggedByTheLeftButtonOnly()
		{
			FormMovieSaver oForm = TestSupport.StartMainWindow();
			oForm.Location = new Point(100, 100);
			TestSupport.Raise(oForm, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
			TestSupport.Raise(oForm, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 15, 8, 0));
			// The window moves by the mouse's offset from where it was pressed: (15-10, 8-5) = (5,
			// 3) added to (100, 100) gives (105, 103).
			Assert.AreEqual(new Point(105, 103), oForm.Location);

			// After the release, a move with no button and then a drag with the right button must
			// both leave the window where it was.
			TestSupport.Raise(oForm, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 15, 8, 0));
			TestSupport.Raise(oForm, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 40, 40, 0));
			TestSupport.Raise(oForm, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 10, 5, 0));
			TestSupport.Raise(oForm, "OnMouseMove", new MouseEventArgs(MouseButtons.Right, 0, 40, 40, 0));
			Assert.AreEqual(new Point(105, 103), oForm.Location);
		}

		[Test]
		public void MenuButtonOpensMenuAndAboutShowsTheProgram()
		{
			FormMovieSaver oForm = TestSupport.StartMainWindow();
			PictureBox oMenuButton = TestSupport.Get<PictureBox>(oForm, "MenuBtn");
			// The press position (5, 5) is what the menu's screen location is compared against, so
			// the popup must open at the point of the press.
			TestSupport.Raise(oMenuButton, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
			TestSupport.Click(oMenuButton);
			ContextMenuStrip oMenu = TestSupport.Get<ContextMenuStrip>(oForm, "FormMenu");
			Assert.IsTrue(oMenu.Visible);
			Assert.AreEqual(oMenuButton.PointToScreen(new Point(5, 5)), oMenu.Location);
			oMenu.Close();

			string sAbout = null;
			TestSupport.WhenShown<About>(delegate(About oAbout)
			{
				sAbout = TestSupport.Get<Label>(oAbout, "label_Product").Text + "|" + TestSupport.Get<Label>(oAbout, "label_Version").Text + "|" + TestSupport.Get<Label>(oAbout, "label_Company").Text;
				TestSupport.Get<Button>(oAbout, "button_OK").PerformClick();
			});
			TestSupport.Get<ToolStripMenuItem>(oForm, "aboutToolStripMenuItem").PerformClick();
			Assert.AreEqual("Movie Saver 2.0|Version 2.0.0.0|Ralbevel Media", sAbout);
		}

		[Test]
		public void SkinFolderReplacesTheButtonImages()
		{
			// The program names the folder and its files with backslashes, which stay part of
			// the names here.
			string sSkin = Application.StartupPath + "\\skin";
			string[] aNames = new string[] { "BackgroundImage", "CloseBtnN", "MinimizeBtnN", "MenuBtnN", "CloseBtnH" };
			Directory.CreateDirectory(sSkin);
			try
			{
				foreach (string sName in aNames)
					File.WriteAllBytes(sSkin + "\\" + sName + ".png", TestSupport.Png(sName == "CloseBtnH" ? Color.Teal : Color.Olive, 20, 20));

				FormMovieSaver oForm = TestSupport.StartMainWindow();
				PictureBox oClose = TestSupport.Get<PictureBox>(oForm, "CloseBtn");
				Assert.AreEqual(Color.Olive.ToArgb(), TestSupport.Pixel(oClose.Image).ToArgb());
				Assert.AreEqual(Color.Olive.ToArgb(), TestSupport.Pixel(TestSupport.Get<PictureBox>(oForm, "MenuBtn").Image).ToArgb());
				TestSupport.Raise(oClose, "OnMouseEnter", EventArgs.Empty);
				Assert.AreEqual(Color.Teal.ToArgb(), TestSupport.Pixel(oClose.Image).ToArgb());
			}
			finally
			{
				// Each written file is deleted first, so that the emptied folder can then be
				// removed.
				foreach (string sName in aNames)
					File.Delete(sSkin + "\\" + sName + ".png");
				Directory.Delete(sSkin);
			}
		}
	}
}
