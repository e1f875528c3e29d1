// Stand-in for the maker's program update check (EMUpdateClass): reads the version and download
// address offered in an INI file on the maker's web server (stubs/WebServer here).
using System;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace EMUpdateClass
{
	public class CEMUpdate
	{
		public bool bNewVersionFound;
		public string sUpdateUrl = "";

		private string m_sIniUrl;
		private string m_sSectionId;
		private Version m_oProgramVersion;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Init(string sAppManufacturer, string sAppName, string sIniUrl, string sSectionId)
		{
			m_sIniUrl = sIniUrl;
			m_sSectionId = sSectionId;
			// the running program is the one that asks
			m_oProgramVersion = Assembly.GetCallingAssembly().GetName().Version;
		}

		public bool UpdateCheck()
		{
			string sVersion, sUrl;
			Version oVersion;

			bNewVersionFound = ReadSection(m_sIniUrl, m_sSectionId, out sVersion, out sUrl) &&
				Version.TryParse(sVersion, out oVersion) && oVersion > m_oProgramVersion;
			if (bNewVersionFound)
				sUpdateUrl = sUrl;
			return bNewVersionFound;
		}

		// Downloads the INI file and reads version and url of the section whose header line is
		// sSectionHeader; false when the file can't be had or the section lacks either.
		internal static bool ReadSection(string sIniUrl, string sSectionHeader, out string sVersion, out string sUrl)
		{
			string sIni;
			bool bInSection = false;

			sVersion = null;
			sUrl = null;
			try
			{
				using (WebClient oClient = new WebClient())
					sIni = oClient.DownloadString(sIniUrl);
			}
			catch (WebException)
			{
				return false;
			}

			foreach (string sLine in sIni.Split('\n'))
			{
				string sText = sLine.Trim();
				int nSeparator = sText.IndexOf('=');

				if (sText.StartsWith("["))
					bInSection = sText.Equals(sSectionHeader, StringComparison.OrdinalIgnoreCase);
				else if (bInSection && nSeparator > 0)
				{
					string sKey = sText.Substring(0, nSeparator).Trim().ToLowerInvariant();
					if (sKey == "version")
						sVersion = sText.Substring(nSeparator + 1).Trim();
					else if (sKey == "url")
						sUrl = sText.Substring(nSeparator + 1).Trim();
				}
			}
			return sVersion != null && sUrl != null;
		}
	}
}
