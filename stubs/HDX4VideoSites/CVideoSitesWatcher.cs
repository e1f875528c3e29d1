// Stand-in for the maker's portal watcher (part of the video-sites plug-in): keeps the maker's
// list of portals that don't work at the moment, one host a line, fetched from its web server.
using System;
using HDX4VideoSites;

namespace HDX4VideoSitesWatcher
{
	public class CVideoSitesWatcher
	{
		private const string c_sNotWorkingListUrl = "http://www.ralbevel.example/software/notworking.txt";

		private string[] m_aNotWorkingHosts = new string[0];

		public void CheckVideoPortals(string sAppManufacturer, string sAppName)
		{
			string sList = CWebPage.Download(c_sNotWorkingListUrl, sAppManufacturer + " " + sAppName);
			if (sList != null)
				m_aNotWorkingHosts = sList.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
		}

		public bool IsPortalDownloadable(string sUrl)
		{
			Uri oUri;
			if (!Uri.TryCreate(sUrl.Contains("://") ? sUrl : "http://" + sUrl, UriKind.Absolute, out oUri))
				return true;

			string sHost = oUri.Host.ToLowerInvariant();
			foreach (string sEntry in m_aNotWorkingHosts)
			{
				string sNotWorking = sEntry.Trim().ToLowerInvariant();
				if (sNotWorking.Length > 0 && (sHost == sNotWorking || sHost.EndsWith("." + sNotWorking)))
					return false;
			}
			return true;
		}
	}
}
