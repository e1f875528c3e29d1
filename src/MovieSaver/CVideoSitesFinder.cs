/*
 * Checks for a newer video-sites plug-in and, when one is offered, downloads it into the common
 * application data folder, verifies its strong-name signature and starts a separate updater on it.
 * Callers run CheckVideoSitesDLL and then read UpdateFound and NewVersion, which change only after
 * the updater process starts.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Net;
using System.Diagnostics;
using HDX4VideoSites;

namespace MovieSaver
{
	class CVideoSitesFinder
	{
		private bool m_bUpdateFound;
		private string m_sNewVersion = "0.0.0.0";
		
		public bool UpdateFound
		{
			get{ return m_bUpdateFound;}
		}

		public string NewVersion
		{
			get{ return m_sNewVersion;}
		}			
		
		DLLUpdateClass.CDLLUpdate dllUpdate = new DLLUpdateClass.CDLLUpdate();
		System.ComponentModel.BackgroundWorker BackDllUpdate = new System.ComponentModel.BackgroundWorker();
		System.Net.WebClient downloadDllClient = new System.Net.WebClient();
		private string dllpath;
		
		public void CheckVideoSitesDLL(string sAppManufacturer, string sAppName)
		{
			dllpath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			dllpath += "\\" + sAppManufacturer + "\\" + sAppName + "\\HDX4VideoSites.dll";

			dllUpdate.Init(sAppManufacturer, sAppName, "http://www.ralbevel.example/software/videosites.ini", "videosites_1");
			dllUpdate.UpdateCheck();
			if(dllUpdate.bNewVersionFound)
			{
				// DownloadFile is outside any try, so a failed download throws to the caller.
				downloadDllClient.DownloadFile(new System.Uri(dllUpdate.sUpdateUrl), dllpath);
				// The plug-in comes over plain HTTP, so only one signed with the installed plug-in's
				// key goes to the updater. An unsigned file makes Verify throw.
				bool bSigned = false;
				try
				{
					bSigned = new Mono.Security.StrongName(typeof(VideoSites.CFlvFinder).Assembly.GetName().GetPublicKey()).Verify(dllpath);
				}
				catch{}
				// The rejected file is removed from dllpath, and UpdateFound stays false.
				if(!bSigned)
				{
					System.IO.File.Delete(dllpath);
					return;
				}
				try
				{
					string sAssemblyPath = Application.StartupPath;
					sAssemblyPath += "\\VideoSitesUpdater.exe";
					Process MyUpdater = new Process();
					
					// Specify StartInfo properties
					MyUpdater.StartInfo.FileName = sAssemblyPath;
					// The path is quoted so spaces in the folder names stay in one argument.
					MyUpdater.StartInfo.Arguments = "\"" + dllpath + "\"";
					MyUpdater.StartInfo.UseShellExecute = true;
					MyUpdater.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
					MyUpdater.Start();
					// These are set only after Start succeeds; any failure to launch is swallowed
					// and leaves them at false and 0.0.0.0.
					m_bUpdateFound = true;
					m_sNewVersion = dllUpdate.ServerDllVersion;
				}
				catch{}
			}				
		}
	}
}
