// Stand-in for the maker's plug-in update check (DLLUpdateClass): compares the video-sites plug-in
// offered in an INI file on the maker's web server with the HDX4VideoSites.dll beside the program.
using System;
using System.IO;
using System.Reflection;
using EMUpdateClass;

namespace DLLUpdateClass
{
	public class CDLLUpdate
	{
		public bool bNewVersionFound;
		public string sUpdateUrl = "";
		public string ServerDllVersion = "0.0.0.0";

		private string m_sIniUrl;
		private string m_sId;

		public void Init(string sAppManufacturer, string sAppName, string sIniUrl, string sId)
		{
			m_sIniUrl = sIniUrl;
			m_sId = sId;
		}

		public void UpdateCheck()
		{
			string sVersion, sUrl;
			Version oServerVersion;

			bNewVersionFound = false;
			if (!CEMUpdate.ReadSection(m_sIniUrl, "[" + m_sId + "]", out sVersion, out sUrl) ||
				!Version.TryParse(sVersion, out oServerVersion) || oServerVersion <= InstalledVersion())
				return;

			ServerDllVersion = sVersion;
			sUpdateUrl = sUrl;
			bNewVersionFound = true;
		}

		private static Version InstalledVersion()
		{
			try
			{
				return AssemblyName.GetAssemblyName(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HDX4VideoSites.dll")).Version;
			}
			catch (Exception)
			{
				return new Version(0, 0);
			}
		}
	}
}
