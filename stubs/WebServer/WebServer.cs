// Stand-in for the maker's web server www.ralbevel.example: serves the files of a folder by the
// path of the requested address, query left aside. The program reaches it through http_proxy;
// requests for 127.0.0.1 come to it directly.
// Usage: mono WebServer.exe <folder> <port>
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace WebServer
{
	class Program
	{
		static string s_sRoot;

		static void Main(string[] args)
		{
			s_sRoot = Path.GetFullPath(args[0]);
			TcpListener oListener = new TcpListener(IPAddress.Loopback, int.Parse(args[1]));
			oListener.Start();
			while (true)
			{
				TcpClient oClient = oListener.AcceptTcpClient();
				new Thread(delegate() { Serve(oClient); }).Start();
			}
		}

		static void Serve(TcpClient oClient)
		{
			using (oClient)
			{
				NetworkStream oStream = oClient.GetStream();
				StreamReader oReader = new StreamReader(oStream, Encoding.ASCII);
				string[] aRequest = (oReader.ReadLine() ?? "").Split(' ');
				while (!string.IsNullOrEmpty(oReader.ReadLine()))
				{
				}
				if (aRequest.Length < 2)
					return;

				// a request through the proxy names the whole address, a direct one only the path
				string sPath = aRequest[1].StartsWith("/") ? aRequest[1] : new Uri(aRequest[1]).PathAndQuery;
				if (sPath.IndexOf('?') >= 0)
					sPath = sPath.Substring(0, sPath.IndexOf('?'));
				string sFile = Path.Combine(s_sRoot, Uri.UnescapeDataString(sPath).TrimStart('/'));

				bool bFound = File.Exists(sFile);
				byte[] aBody = bFound ? File.ReadAllBytes(sFile) : new byte[0];
				string sStatus = bFound ? "200 OK" : "404 Not Found";
				byte[] aHeader = Encoding.ASCII.GetBytes("HTTP/1.0 " + sStatus + "\r\nContent-Length: " + aBody.Length + "\r\nConnection: close\r\n\r\n");
				try
				{
					oStream.Write(aHeader, 0, aHeader.Length);
					oStream.Write(aBody, 0, aBody.Length);
				}
				catch (IOException)
				{
				}
			}
		}
	}
}
