// Stand-in for the maker's plug-in updater (VideoSitesUpdater.exe): installs the video-sites
// plug-in named by its argument as HDX4VideoSites.dll beside itself.
using System;
using System.IO;
using System.Reflection;

namespace VideoSitesUpdater
{
	class Program
	{
		static int Main(string[] args)
		{
			if (args.Length != 1 || !File.Exists(args[0]))
				return 1;

			// The program starts the updater by a Windows path, which Mono keeps as it is.
			string sLocation = Assembly.GetExecutingAssembly().Location.Replace('\\', Path.DirectorySeparatorChar);
			string sTarget = Path.Combine(Path.GetDirectoryName(sLocation), "HDX4VideoSites.dll");
			string sNew = sTarget + ".new";

			// The running program has the installed file loaded: the new one is written beside it
			// and then renamed over it, which leaves the loaded copy intact.
			File.Copy(args[0], sNew, true);
			if (File.Exists(sTarget))
				File.Replace(sNew, sTarget, null);
			else
				File.Move(sNew, sTarget);
			return 0;
		}
	}
}
