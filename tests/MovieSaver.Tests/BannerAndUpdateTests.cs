/*
 * Drives the main window and a banner object against files served by the tests' local web server.
 * It checks three things: banner rotation, a second fetch of the banner list after a failed first
 * one, and the offer of a newer program version. Each test puts the server's files in place with
 * TestSupport.Serve before anything fetches them. It then polls with WaitFor while the message
 * loop runs and reads private fields by name through TestSupport.Get.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace MovieSaver.Tests
{
	[TestFixture]
	public class BannerAndUpdateTests : UiTest
	{
		[Test]
		public void BannersShowByPriorityForTheirDurationAndExpiredOnesAreSkippedUpToTheListsEnd()
		{
			// installed long ago, so that the expiry counts from the banner's upload day
			new FormMovieSaver();
			// CreateSubKey opens the program's key if it already exists. The value set here is
			// deleted again in the finally block, so later tests start without it.
			RegistryKey oKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Ralbevel Media\\Movie Saver 2.0");
			oKey.SetValue("BannerInitDate", "20000101");
			string sIni = "[general]\nversion=1\ncount=4\n";
			// Each entry is name|priority|expires. Every upload is dated 2000-01-01, so the two
			// entries with expires=10 are expected to be skipped. That leaves red (priority 5)
			// ahead of blue (priority 3).
			string[] aBanners = new string[] { "old|9|10", "red|5|0", "blue|3|0", "late|1|10" };
			for (int i = 0; i < aBanners.Length; i++)
			{
				string[] aBanner = aBanners[i].Split('|');
				sIni += "[" + (i + 1) + "]\nimage=http://www.ralbevel.example/banner/" + aBanner[0] + ".png\nupload=2000-01-01\nexpires=" + aBanner[2] +
					"\npriority=" + aBanner[1] + "\nshop_link=http://shop.example/" + aBanner[0] + "\nduration=1\n";
				// Expired banners are painted green and the others in the color their name gives,
				// so the sampled pixel tells which banner is on screen. A green banner maps to
				// "other" and would spoil the sequence below.
				TestSupport.Serve("banner/" + aBanner[0] + ".png", TestSupport.Png(Color.FromName(aBanner[2] != "0" ? "Green" : aBanner[0]), 40, 10));
			}
			TestSupport.Serve("banner/get.php", sIni);
			try
			{
				FormMovieSaver oForm = TestSupport.StartMainWindow();
				PictureBox oBannerBox = TestSupport.Get<PictureBox>(oForm, "BannerBox");
				JalveLin.CBanner oBanner = TestSupport.Get<JalveLin.CBanner>(oForm, "Banner");
				string sSeen = "";
				string sFirstLink = null;
				Assert.IsTrue(TestSupport.WaitFor(delegate
				{
					int nShown = 0;
					try
					{
						// Pixel samples point (1,1). While the box has no image this throws,
						// nShown stays 0, and that maps to no banner.
						nShown = TestSupport.Pixel(oBannerBox.Image).ToArgb();
					}
					catch (Exception)
					{
						// no image yet
					}
					string sNow = nShown == Color.Red.ToArgb() ? "red" : nShown == Color.Blue.ToArgb() ? "blue" : nShown == 0 ? "" : "other";
					// A repeat of the last recorded banner is dropped, so each change of banner
					// adds exactly one entry.
					if (sNow != "" && !sSeen.EndsWith(sNow + ","))
						sSeen += sNow + ",";
					if (sFirstLink == null && sNow != "")
						sFirstLink = oBanner.sBannerShopLink;
					// Stops once more than 12 characters are recorded. "red,blue,red," has 13, so
					// three changes suffice and the exact comparison below catches any wrong
					// entry.
					return sSeen.Length > 12;
				}, 15000), sSeen);
				Assert.AreEqual("red,blue,red,", sSeen);
				Assert.AreEqual("http://shop.example/red", sFirstLink);

				// while the worker fetches the next banner, the shown one can still be painted
				TestSupport.Get<System.Windows.Forms.Timer>(oForm, "BannerTimer").Stop();
				BackgroundWorker oWorker = TestSupport.Get<BackgroundWorker>(oForm, "BackWorker");
				// Waiting until the worker is idle keeps the direct OnDoWork call below from
				// overlapping a run already in progress.
				Assert.IsTrue(TestSupport.WaitFor(delegate { return !oWorker.IsBusy; }, 5000));
				// Invoking OnDoWork on the test thread runs the fetch at once, with the timer
				// stopped. The pixel read afterward must not throw while the next banner is being
				// fetched.
				typeof(BackgroundWorker).GetMethod("OnDoWork", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oWorker, new object[] { new DoWorkEventArgs(null) });
				TestSupport.Pixel(oBannerBox.Image);
			}
			finally
			{
				oKey.DeleteValue("BannerInitDate");
			}
		}

		[Test]
		public void BannerListIsFetchedAgainWhenTheFirstFetchFailed()
		{
			JalveLin.CBanner oBanner = new JalveLin.CBanner();
			// a name of its own, so that the program's registry key stays as the program makes it
			oBanner.Init("Ralbevel Media", "Banner Test", "1", 1033);
			// This first call runs before get.php is served, so it fails. The second call must
			// fetch the list again rather than keep the failed result.
			oBanner.GetBannerInformation();
			TestSupport.Serve("banner/get.php", "[general]\nversion=1\ncount=1\n[1]\nimage=http://www.ralbevel.example/banner/red.png\nshop_link=http://shop.example/red\nduration=5\n");
			TestSupport.Serve("banner/red.png", TestSupport.Png(Color.Red, 40, 10));
			oBanner.GetBannerInformation();
			Assert.AreEqual("http://shop.example/red", oBanner.sBannerShopLink);
		}

		[Test]
		public void NewerProgramOnTheServerIsOfferedAndTheOwnVersionIsNot()
		{
			TestSupport.Serve("software/moviesaver.ini", "[videosites_1]\nversion=9.0\nurl=http://other.example/\n[moviesaver]\nversion=2.1.0.0\nurl=http://www.ralbevel.example/software/setup.exe\n");
			string sOffered = null;
			TestSupport.WhenShown<Update>(delegate(Update oUpdate)
			{
				sOffered = oUpdate.Text + "|" + TestSupport.Get<Label>(oUpdate, "label_Text").Text + "|" + TestSupport.Get<Label>(oUpdate, "label_Link").Text + "|" +
					TestSupport.Get<Button>(oUpdate, "button_Yes").Text + "|" + TestSupport.Get<Button>(oUpdate, "button_No").Text;
				TestSupport.Get<Button>(oUpdate, "button_No").PerformClick();
			});
			TestSupport.StartMainWindow();
			Assert.IsTrue(TestSupport.WaitFor(delegate { return sOffered != null; }, 10000));
			Assert.AreEqual("Movie Saver 2.0|A new version of Movie Saver 2.0 is available. Do you want to download it now?|http://www.ralbevel.example/software/setup.exe|Yes|No", sOffered);

			// EndTest disposes the first window and its answer timers and empties the server
			// before the second run serves an equal version.
			TestSupport.EndTest();
			TestSupport.Serve("software/moviesaver.ini", "[moviesaver]\nversion=2.0.0.0\nurl=http://www.ralbevel.example/software/setup.exe\n");
			bool bOffered = false;
			TestSupport.WhenShown<Update>(delegate { bOffered = true; });
			FormMovieSaver oForm = TestSupport.StartMainWindow();
			// Waiting for BackUpdate to finish and then pumping 500 ms gives a dialog time to
			// appear before the test concludes that nothing was offered.
			Assert.IsTrue(TestSupport.WaitFor(delegate { return !TestSupport.Get<BackgroundWorker>(oForm, "BackUpdate").IsBusy; }, 10000));
			TestSupport.Pump(500);
			Assert.IsFalse(bOffered);
		}
	}
}
