using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using NUnit.Framework;

namespace MovieSaver.Tests
{
	[TestFixture]
	public class PluginUpdateTests : UiTest
	{
		/// <summary>
		/// The emitted assembly holds one empty module and carries just a name, a version and, when
		/// signed, a strong name.
		/// </summary>
		private static byte[] BuildPlugin(Version oVersion, bool bSigned)
		{
			AssemblyName oName = new AssemblyName("HDX4VideoSites");
			oName.Version = oVersion;
			// signed with the key of the installed stand-in plug-in
			if (bSigned)
				oName.KeyPair = new StrongNameKeyPair(File.ReadAllBytes(Path.Combine(Application.StartupPath, "../stubs/HDX4VideoSites/HDX4VideoSites.snk")));
			// A folder per version and signing state keeps builds that share the same file name
			// apart.
			string sFolder = Path.Combine(Path.GetTempPath(), "ms-plugin-" + oVersion + bSigned);
			Directory.CreateDirectory(sFolder);
			// AssemblyBuilderAccess.Save lets the dynamic assembly be written to disk, so its
			// bytes can be served.
			AssemblyBuilder oBuilder = AppDomain.CurrentDomain.DefineDynamicAssembly(oName, AssemblyBuilderAccess.Save, sFolder);
			oBuilder.DefineDynamicModule("HDX4VideoSites", "HDX4VideoSites.dll");
			oBuilder.Save("HDX4VideoSites.dll");
			return File.ReadAllBytes(Path.Combine(sFolder, "HDX4VideoSites.dll"));
		}

		[Test]
		public void NewerSignedPluginIsDownloadedAndInstalledBesideTheProgramAndTheInstalledOrAnUnsignedOneIsNot()
		{
			string sInstalled = Path.Combine(Application.StartupPath, "HDX4VideoSites.dll");
			byte[] aInstalled = File.ReadAllBytes(sInstalled);
			// the program names the data folder with backslashes, which stay part of the name here
			string sData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Ralbevel Media\\Movie Saver 2.0\\HDX4VideoSites.dll";
			// {0} is filled with the plug-in version that the list announces.
			string sIni = "[videosites_1]\nversion={0}\nurl=http://www.ralbevel.example/software/plugin.dll\n";
			byte[] aNew = BuildPlugin(new Version(9, 9, 9, 9), true);
			// The unsigned build is served first, so a newer version number alone must not get a
			// file installed.
			TestSupport.Serve("software/plugin.dll", BuildPlugin(new Version(9, 9, 9, 9), false));
			File.Delete(sData);
			try
			{
				TestSupport.Serve("software/videosites.ini", string.Format(sIni, "1.0.0.0"));
				new FormMovieSaver();
				// Pumping for 2 seconds gives the update check time to run; nothing should be
				// written for version 1.0.0.0.
				TestSupport.Pump(2000);
				Assert.IsFalse(File.Exists(sData));

				TestSupport.Serve("software/videosites.ini", string.Format(sIni, "9.9.9.9"));
				new FormMovieSaver();
				// WaitFor is expected to time out here: the installed file's length must not
				// change for the unsigned build.
				Assert.IsFalse(TestSupport.WaitFor(delegate { return new FileInfo(sInstalled).Length != aInstalled.Length; }, 5000));
				Assert.IsFalse(File.Exists(sData));

				TestSupport.Serve("software/plugin.dll", aNew);
				new FormMovieSaver();
				// Mono answers GetAssemblyName for a loaded file from memory, so the bytes are compared
				Assert.IsTrue(TestSupport.WaitFor(delegate { return File.Exists(sInstalled) && new FileInfo(sInstalled).Length == aNew.Length; }, 20000));
				// The signed build must be stored byte for byte both in the data folder and beside
				// the program.
				Assert.AreEqual(aNew, File.ReadAllBytes(sData));
				Assert.AreEqual(aNew, File.ReadAllBytes(sInstalled));
			}
			finally
			{
				// the loaded file is replaced by a rename, as the updater does
				File.WriteAllBytes(sInstalled + ".orig", aInstalled);
				File.Delete(sInstalled);
				File.Move(sInstalled + ".orig", sInstalled);
				File.Delete(sData);
			}
		}
	}
}
