using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace MovieSaver.Tests
{
	/// <summary>
	/// Starts the stand-in of the maker's web server on a folder of the tests' own and points
	/// http_proxy at it, as the README's start does for the program.
	/// </summary>
	[SetUpFixture]
	public class TestSupport
	{
		public static string sWww;
		public static int nPort;
		private static Process s_oServer;

		[SetUp]
		public void StartServer()
		{
			TcpListener oProbe = new TcpListener(IPAddress.Loopback, 0);
			oProbe.Start();
			nPort = ((IPEndPoint)oProbe.LocalEndpoint).Port;
			oProbe.Stop();
			sWww = Path.Combine(Path.GetTempPath(), "ms-www-" + nPort);
			Directory.CreateDirectory(sWww);
			Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + nPort);
			s_oServer = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Application.StartupPath, "WebServer.exe") + "\" \"" + sWww + "\" " + nPort) { UseShellExecute = false });
			Thread.Sleep(1000);
		}

		[TearDown]
		public void StopServer()
		{
			s_oServer.Kill();
			Directory.Delete(sWww, true);
		}

		/// <summary>Puts a file on the server under the path of its address.</summary>
		public static void Serve(string sPath, object oContent)
		{
			string sFile = Path.Combine(sWww, sPath);
			Directory.CreateDirectory(Path.GetDirectoryName(sFile));
			if (oContent is byte[])
				File.WriteAllBytes(sFile, (byte[])oContent);
			else
				File.WriteAllText(sFile, (string)oContent);
		}

		private static List<System.Windows.Forms.Timer> s_aTimers = new List<System.Windows.Forms.Timer>();

		/// <summary>
		/// Ends a test: stops the dialog answers it did not need, closes its windows and empties
		/// the server.
		/// </summary>
		public static void EndTest()
		{
			foreach (System.Windows.Forms.Timer oTimer in s_aTimers)
				oTimer.Dispose();
			s_aTimers.Clear();
			List<Form> aForms = new List<Form>();
			foreach (Form oForm in Application.OpenForms)
				aForms.Add(oForm);
			foreach (Form oForm in aForms)
				oForm.Dispose();
			foreach (string sEntry in Directory.GetFileSystemEntries(sWww))
			{
				if (Directory.Exists(sEntry))
					Directory.Delete(sEntry, true);
				else
					File.Delete(sEntry);
			}
		}

		public static byte[] Png(Color oColor, int nWidth, int nHeight)
		{
			using (Bitmap oBitmap = new Bitmap(nWidth, nHeight))
			using (MemoryStream oStream = new MemoryStream())
			{
				using (Graphics oGraphics = Graphics.FromImage(oBitmap))
					oGraphics.Clear(oColor);
				oBitmap.Save(oStream, System.Drawing.Imaging.ImageFormat.Png);
				return oStream.ToArray();
			}
		}

		/// <summary>Reads a field of the object, private ones and those of its base classes too.</summary>
		public static T Get<T>(object oTarget, string sField)
		{
			for (Type oType = oTarget.GetType(); ; oType = oType.BaseType)
			{
				FieldInfo oField = oType.GetField(sField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (oField != null)
					return (T)oField.GetValue(oTarget);
			}
		}

		/// <summary>Raises a control's event as Windows Forms does, through its protected On method.</summary>
		public static void Raise(Control oControl, string sOnMethod, EventArgs oArgs)
		{
			typeof(Control).GetMethod(sOnMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oControl, new object[] { oArgs });
		}

		public static void Click(Control oControl)
		{
			Raise(oControl, "OnClick", EventArgs.Empty);
		}

		public static Color Pixel(Image oImage)
		{
			return ((Bitmap)oImage).GetPixel(1, 1);
		}

		public static bool WaitFor(Func<bool> fCondition, int nMilliseconds)
		{
			Stopwatch oWatch = Stopwatch.StartNew();
			while (!fCondition())
			{
				if (oWatch.ElapsedMilliseconds > nMilliseconds)
					return false;
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return true;
		}

		public static void Pump(int nMilliseconds)
		{
			WaitFor(delegate { return false; }, nMilliseconds);
		}

		/// <summary>
		/// Runs the action on the window shown last once it fits, from inside the modal loop
		/// that shows it, as a user would answer the dialog.
		/// </summary>
		public static void WhenShown(Func<Form, bool> fFits, Action<Form> fAction)
		{
			System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer();
			s_aTimers.Add(oTimer);
			oTimer.Interval = 50;
			oTimer.Tick += delegate
			{
				// only the window shown last takes input while it is open
				Form oTop = null;
				foreach (Form oForm in Application.OpenForms)
					if (oForm.Visible)
						oTop = oForm;
				if (oTop != null && fFits(oTop))
				{
					oTimer.Stop();
					fAction(oTop);
				}
			};
			oTimer.Start();
		}

		public static void WhenShown<T>(Action<T> fAction) where T : Form
		{
			WhenShown(delegate(Form oForm) { return oForm is T; }, delegate(Form oForm) { fAction((T)oForm); });
		}

		/// <summary>Answers the next message with the button of the given result; keeps its text.</summary>
		public static string[] AnswerMessage(DialogResult result)
		{
			string[] aShown = new string[1];
			WhenShown<MessageForm>(delegate(MessageForm oMessage)
			{
				aShown[0] = Get<Label>(oMessage, "label_Message").Text;
				foreach (Button oButton in Get<FlowLayoutPanel>(oMessage, "panel_Buttons").Controls)
					if (oButton.DialogResult == result)
						oButton.PerformClick();
			});
			return aShown;
		}

		/// <summary>Starts the program's main window as the program does, through the trial.</summary>
		public static FormMovieSaver StartMainWindow()
		{
			FormMovieSaver oForm = new FormMovieSaver();
			WhenShown<NagScreen>(delegate(NagScreen oNag) { Get<Button>(oNag, "button_ContinueTrial").PerformClick(); });
			oForm.Show();
			return oForm;
		}

		public static string FirstUseFile
		{
			get { return Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".emregsys_firstuse"); }
		}
	}
}

namespace MovieSaver.Tests
{
	public abstract class UiTest
	{
		[TearDown]
		public void EndTest()
		{
			TestSupport.EndTest();
		}
	}
}
