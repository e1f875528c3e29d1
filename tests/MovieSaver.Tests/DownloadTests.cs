/*
 * Checks the main window's download path end to end. An address goes into InputURL, a click on
 * ChangeBtn starts page analysis in the background, the save dialog follows, and the video file is
 * written. Pages and videos are served by the tests' local server under video/, and one test runs
 * its own TCP listener to hold a download open. The save dialog is answered by a timer set up
 * before the click. Each test then polls private state such as bDownloadingVideo until the window
 * settles.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace MovieSaver.Tests
{
	[TestFixture]
	public class DownloadTests : UiTest
	{
		/// <summary>
		/// Both targets sit in the temp folder under fixed names. The SetUp below deletes them
		/// before each test, so File.Exists checks only see files written by the current test.
		/// </summary>
		private static readonly string s_sTarget = Path.Combine(Path.GetTempPath(), "ms-saved-video.mp4");
		private static readonly string s_sSlowTarget = Path.Combine(Path.GetTempPath(), "ms-saved-video.avi");

		[SetUp]
		public void RemoveSavedFiles()
		{
			File.Delete(s_sTarget);
			File.Delete(s_sSlowTarget);
		}

		private static string PageUrl(string sPage)
		{
			// The path after the port matches the one given to Serve under video/, so the page is
			// fetched from the served folder.
			return "http://127.0.0.1:" + TestSupport.nPort + "/video/" + sPage;
		}

		/// <summary>
		/// Answers the save dialog: records what it offers, then saves to sFile or, without one,
		/// cancels.
		/// </summary>
		private static string[] AnswerSaveDialog(FormMovieSaver oForm, string sFile, DownloadProgressChangedEventHandler fProgress)
		{
			SaveFileDialog oDialog = TestSupport.Get<SaveFileDialog>(oForm, "SaveFileDlg");
			// A one-element array lets the timer's delegate hand the offer back after this method
			// has returned. It stays null until the dialog has been seen.
			string[] aOffered = new string[1];
			// The dialog is matched by its form type name, because SaveFileDialog is a
			// CommonDialog and not a Form itself.
			TestSupport.WhenShown(delegate(Form oShown) { return oShown.GetType().Name == "DialogForm"; }, delegate(Form oShown)
			{
				aOffered[0] = oDialog.FileName + "|" + oDialog.Filter;
				if (fProgress != null)
					TestSupport.Get<WebClient>(oForm, "wcVideoClient").DownloadProgressChanged += fProgress;
				if (sFile == null)
				{
					TestSupport.Get<Button>(oDialog, "cancelButton").PerformClick();
					return;
				}
				// Typing into the dialog's file-name box and pressing its save button is how the
				// chosen path reaches the program, as a user would do it.
				TestSupport.Get<ComboBox>(oDialog, "fileNameComboBox").Text = sFile;
				TestSupport.Get<Button>(oDialog, "openSaveButton").PerformClick();
			});
			return aOffered;
		}

		private static FormMovieSaver StartWithAddress(string sAddress)
		{
			FormMovieSaver oForm = TestSupport.StartMainWindow();
			TestSupport.Get<TextBox>(oForm, "InputURL").Text = sAddress;
			return oForm;
		}

		private static bool Downloading(FormMovieSaver oForm)
		{
			return TestSupport.Get<bool>(oForm, "bDownloadingVideo");
		}

		[Test]
		public void VideoOfAPageIsSavedUnderItsTitleWithProgress()
		{
			byte[] aVideo = new byte[300000];
			// A seeded Random gives the same 300000 bytes on every run. 300000 / 1048576 = 0.286,
			// which the status shows as "Size: 0.29 MB".
			new Random(1).NextBytes(aVideo);
			TestSupport.Serve("video/clip.mp4", aVideo);
			// The entities are decoded to quotes first, then /, :, " and ? each become a space.
			// That turns "My/Clip: "Best" ?" into "My Clip   Best   ", with three spaces after
			// Clip and three after Best.
			TestSupport.Serve("video/page.html", "<html><head><title>My/Clip: &quot;Best&quot; ?</title></head><body><video width=\"320\" src=\"clip.mp4\"></video></body></html>");
			FormMovieSaver oForm = StartWithAddress(PageUrl("page.html"));
			Label oStatus = TestSupport.Get<Label>(oForm, "FileInfoStatus");
			ProgressBar oProgress = TestSupport.Get<ProgressBar>(oForm, "DownloadProgressBar");
			string sStatusSeen = "";
			int nProgressSeen = 0;
			// Every status text is appended in turn, so the order of messages can be checked
			// below.
			oStatus.TextChanged += delegate { sStatusSeen += oStatus.Text + "|"; };
			// runs after the program's own progress handler
			string[] aOffered = AnswerSaveDialog(oForm, s_sTarget, delegate { nProgressSeen = Math.Max(nProgressSeen, oProgress.Value); });

			TestSupport.Click(TestSupport.Get<PictureBox>(oForm, "ChangeBtn"));
			// The run counts as finished only when the dialog was seen, the file exists, the
			// download flag is cleared and the status label is empty again.
			Assert.IsTrue(TestSupport.WaitFor(delegate { return aOffered[0] != null && File.Exists(s_sTarget) && !Downloading(oForm) && oStatus.Text == ""; }, 20000));

			Assert.AreEqual("My Clip   Best   |MP4 Video (*.mp4)|*.mp4", aOffered[0]);
			Assert.AreEqual(aVideo, File.ReadAllBytes(s_sTarget));
			StringAssert.StartsWith("Analyzing the address...|Size: 0.29 MB|", sStatusSeen);
			Assert.AreEqual(100, nProgressSeen);
			// After completion the name label is emptied and the progress bar is back at 0.
			Assert.AreEqual("", TestSupport.Get<Label>(oForm, "FileInfoName").Text);
			Assert.AreEqual(0, oProgress.Value);
		}

		[Test]
		public void FlashLinkOffersFlashFilterAndCancelledDialogResetsTheWindow()
		{
			// The only video link is an .flv in an anchor, so the dialog should offer the Flash
			// filter and the page title as the file name.
			TestSupport.Serve("video/flash.html", "<html><title>Flash</title><a href=\"/files/movie.flv\">movie</a></html>");
			FormMovieSaver oForm = StartWithAddress(PageUrl("flash.html"));
			// A null file makes AnswerSaveDialog press cancel instead of save.
			string[] aOffered = AnswerSaveDialog(oForm, null, null);

			TestSupport.Click(TestSupport.Get<PictureBox>(oForm, "ChangeBtn"));
			Assert.IsTrue(TestSupport.WaitFor(delegate { return aOffered[0] != null && !TestSupport.Get<BackgroundWorker>(oForm, "BackDownloader").IsBusy; }, 10000));
			// A short pump lets the window finish resetting its labels after the worker stops.
			TestSupport.Pump(200);
			Assert.AreEqual("Flash|Flash Video (*.flv)|*.flv", aOffered[0]);
			Assert.AreEqual("", TestSupport.Get<Label>(oForm, "FileInfoName").Text + TestSupport.Get<Label>(oForm, "FileInfoStatus").Text);
			Assert.IsFalse(Downloading(oForm));
		}

		[Test]
		public void FieldTakesDroppedAddressEmptiesOnClickAndIgnoresTextWithoutDot()
		{
			FormMovieSaver oForm = StartWithAddress("old address");
			TextBox oInput = TestSupport.Get<TextBox>(oForm, "InputURL");
			// The drag carries text only. OnDragEnter must answer Copy for it, and OnDragDrop must
			// put that text into the field.
			DragEventArgs oDrag = new DragEventArgs(new DataObject(DataFormats.StringFormat, "http://www.portal.example/v"), 0, 5, 5, DragDropEffects.All, DragDropEffects.None);
			TestSupport.Raise(oInput, "OnDragEnter", oDrag);
			Assert.AreEqual(DragDropEffects.Copy, oDrag.Effect);
			TestSupport.Raise(oInput, "OnDragDrop", oDrag);
			Assert.AreEqual("http://www.portal.example/v", oInput.Text);

			// A left button press inside the field clears whatever it held.
			TestSupport.Raise(oInput, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 3, 3, 0));
			Assert.AreEqual("", oInput.Text);

			// Both an empty address and one without a dot must be ignored: no status text appears
			// and the worker is not started.
			foreach (string sText in new string[] { "", "localhost" })
			{
				oInput.Text = sText;
				TestSupport.Click(TestSupport.Get<PictureBox>(oForm, "ChangeBtn"));
				Assert.AreEqual("", TestSupport.Get<Label>(oForm, "FileInfoStatus").Text, sText);
				Assert.IsFalse(TestSupport.Get<BackgroundWorker>(oForm, "BackDownloader").IsBusy, sText);
			}
		}

		[Test]
		public void PageWithoutVideoIsReported()
		{
			TestSupport.Serve("video/text.html", "<html><title>Text</title><a href=\"other.html\">no video here</a></html>");
			FormMovieSaver oForm = StartWithAddress(PageUrl("text.html"));
			TestSupport.Click(TestSupport.Get<PictureBox>(oForm, "ChangeBtn"));
			Assert.IsTrue(TestSupport.WaitFor(delegate { return TestSupport.Get<Label>(oForm, "FileInfoStatus").Text == "No video was found at this address."; }, 10000));
		}

		[Test]
		public void PortalOnTheNotWorkingListIsRefused()
		{
			TestSupport.Serve("software/notworking.txt", "other.example\r\nportal.example\r\n");
			FormMovieSaver oForm = StartWithAddress("http://www.portal.example/watch?v=1");
			// the list is fetched in the background as the window loads
			HDX4VideoSitesWatcher.CVideoSitesWatcher oWatcher = TestSupport.Get<HDX4VideoSitesWatcher.CVideoSitesWatcher>(oForm, "videoSitesWatcher");
			// Polling the watcher ensures the list has arrived before the click; otherwise the
			// portal check could still pass.
			Assert.IsTrue(TestSupport.WaitFor(delegate { return !oWatcher.IsPortalDownloadable("http://portal.example/"); }, 10000));

			// The answer timer is set before the click because the message box is modal and the
			// click returns only after it is answered.
			string[] aMessage = TestSupport.AnswerMessage(DialogResult.OK);
			TestSupport.Click(TestSupport.Get<PictureBox>(oForm, "ChangeBtn"));
			Assert.AreEqual("Videos from this portal cannot be saved at the moment. Please try again later.", aMessage[0]);
			Assert.AreEqual("", TestSupport.Get<Label>(oForm, "FileInfoStatus").Text);
		}

		[Test]
		public void RunningDownloadAsksBeforeClosingOrChangingLanguageAndCancelDeletesThePartialFile()
		{
			// a video server that sends a part and then waits
			TcpListener oSlowServer = new TcpListener(IPAddress.Loopback, 0);
			oSlowServer.Start();
			ManualResetEvent oRelease = new ManualResetEvent(false);
			Thread oSlow = new Thread(delegate()
			{
				using (TcpClient oClient = oSlowServer.AcceptTcpClient())
				{
					NetworkStream oStream = oClient.GetStream();
					StreamReader oReader = new StreamReader(oStream);
					// Reads request lines up to the blank line that ends the headers, and only
					// then answers.
					while (oReader.ReadLine() != "")
					{
					}
					// Content-Length promises 10000000 bytes but only 65536 follow. The client
					// therefore keeps the download open until oRelease is set or 30 seconds pass.
					byte[] aHeader = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 10000000\r\n\r\n");
					oStream.Write(aHeader, 0, aHeader.Length);
					oStream.Write(new byte[65536], 0, 65536);
					oRelease.WaitOne(30000);
				}
			});
			// As a background thread it cannot keep the test process alive if the release never
			// comes.
			oSlow.IsBackground = true;
			oSlow.Start();
			TestSupport.Serve("video/slow.html", "<video src=\"http://127.0.0.1:" + ((IPEndPoint)oSlowServer.LocalEndpoint).Port + "/slow.avi\"></video>");
			FormMovieSaver oForm = StartWithAddress(PageUrl("slow.html"));
			AnswerSaveDialog(oForm, s_sSlowTarget, null);
			PictureBox oChange = TestSupport.Get<PictureBox>(oForm, "ChangeBtn");
			try
			{
				TestSupport.Click(oChange);
				Assert.IsTrue(TestSupport.WaitFor(delegate { return Downloading(oForm) && File.Exists(s_sSlowTarget); }, 10000));
				// While a download runs, ChangeBtn shows its own image, told apart from the normal
				// one by the sampled color.
				Assert.AreEqual(Color.FromArgb(0x8C, 0x30, 0x30), TestSupport.Pixel(oChange.Image));

				// Answering No to the close question must leave the window open and the download
				// running.
				string[] aAsked = TestSupport.AnswerMessage(DialogResult.No);
				TestSupport.Click(TestSupport.Get<PictureBox>(oForm, "CloseBtn"));
				Assert.AreEqual("A video is still being downloaded. Do you want to stop the download?", aAsked[0]);
				Assert.IsTrue(oForm.Visible);

				// The stored language is read beforehand, so the check below can show that a No
				// answer leaves it untouched.
				object oLanguage = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Ralbevel Media\\Movie Saver 2.0").GetValue("LCID");
				aAsked = TestSupport.AnswerMessage(DialogResult.No);
				TestSupport.Get<ToolStripMenuItem>(oForm, "germanToolStripMenuItem").PerformClick();
				Assert.IsNotNull(aAsked[0]);
				Assert.AreEqual(oLanguage, Registry.CurrentUser.OpenSubKey("SOFTWARE\\Ralbevel Media\\Movie Saver 2.0").GetValue("LCID"));

				// A second click on ChangeBtn during a download stops it. The partial file is then
				// expected to be gone and the button back to its normal image.
				TestSupport.Click(oChange);
				Assert.IsTrue(TestSupport.WaitFor(delegate { return !Downloading(oForm) && !File.Exists(s_sSlowTarget); }, 10000));
				Assert.AreEqual(Color.FromArgb(0x60, 0x68, 0x70), TestSupport.Pixel(oChange.Image));
			}
			finally
			{
				// Releasing the server thread and stopping the listener end the held connection
				// even when an assertion above failed.
				oRelease.Set();
				oSlowServer.Stop();
			}
		}
	}
}
