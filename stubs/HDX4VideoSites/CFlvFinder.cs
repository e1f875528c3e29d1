// Stand-in for the maker's video-sites plug-in (HDX4VideoSites.dll): finds the video that a page
// embeds or links, instead of the maker's per-portal rules.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using HDX4VideoSites;

namespace HDX4VideoSites
{
	// Fetches a text page for the finder and the watcher; null when it can't be had.
	static class CWebPage
	{
		public static string Download(string sUrl, string sUserAgent)
		{
			try
			{
				using (WebClient oClient = new WebClient())
				{
					oClient.Encoding = Encoding.UTF8;
					oClient.Headers.Add("user-agent", sUserAgent);
					return oClient.DownloadString(sUrl);
				}
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}

namespace VideoSites
{
	public class CFlvFinder
	{
		public string sFLVVideoUrl = "";
		public string sFLVVideoTitle = "";
		public string FileExtension = "";

		private string m_sUserAgent = "";

		// in this order: a video or source element, an og:video meta, a link to a video file
		private static readonly Regex[] s_aVideoPatterns = new Regex[] {
			new Regex("<(?:video|source)\\b[^>]*?\\ssrc\\s*=\\s*[\"']([^\"']+)[\"']", RegexOptions.IgnoreCase),
			new Regex("<meta\\b[^>]*?property\\s*=\\s*[\"']og:video(?::url)?[\"'][^>]*?content\\s*=\\s*[\"']([^\"']+)[\"']", RegexOptions.IgnoreCase),
			new Regex("<a\\b[^>]*?href\\s*=\\s*[\"']([^\"']+?\\.(?:flv|mp4|mpg|avi)(?:\\?[^\"']*)?)[\"']", RegexOptions.IgnoreCase)
		};
		private static readonly Regex s_oTitlePattern = new Regex("<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);

		public void Init(string sAppManufacturer, string sAppName)
		{
			m_sUserAgent = sAppManufacturer + " " + sAppName;
		}

		public bool GetFLVVideoUrl(string sPageUrl)
		{
			string sPage = CWebPage.Download(sPageUrl, m_sUserAgent);
			if (sPage == null)
				return false;

			foreach (Regex oPattern in s_aVideoPatterns)
			{
				foreach (Match oMatch in oPattern.Matches(sPage))
				{
					Uri oVideoUri = new Uri(new Uri(sPageUrl), WebUtility.HtmlDecode(oMatch.Groups[1].Value));
					string sExtension = Path.GetExtension(oVideoUri.AbsolutePath);
					// the save dialog needs the extension of the video's file
					if (sExtension.Length < 2)
						continue;

					Match oTitle = s_oTitlePattern.Match(sPage);
					sFLVVideoUrl = oVideoUri.AbsoluteUri;
					sFLVVideoTitle = oTitle.Success ? WebUtility.HtmlDecode(oTitle.Groups[1].Value).Trim() : "";
					FileExtension = sExtension;
					return true;
				}
			}
			return false;
		}
	}
}
