/*
 * Fetches a banner-ad list from a web server and hands out one banner per GetBannerInformation
 * call. Init must run first: it records the first-run day in the user's registry and sets the
 * local paths. The first call downloads and parses the INI into a priority-sorted list. Each call
 * then skips expired entries, tries to download the current image to one fixed file, and publishes
 * it through the public fields. iLastBanner holds the list position, and IsExpired advances it
 * too.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.IO;
using System.Net;
using System.Text;
using Microsoft.Win32;

namespace JalveLin
{
	//----------------------------------------
	//----------------------------------------	
	// Banner Info Class for internal use
	//----------------------------------------	
	//----------------------------------------
	
	class CBannerInfo: IComparable
	{
		public String sBannerUrl;
		public String sUploadDate;
		public String sStartDate;
		public String sEndDate;
		public int iExpires;
		public int iPriority;
		public String sShopLink;
		public int iDuration;
		public int iLanguage;
		
		/// <summary>
		/// Puts higher iPriority first: priority 5 against 2 returns -1, so Sort places it earlier.
		/// Ties return 0, and ArrayList.Sort is not stable, so tied banners keep no fixed order.
		/// </summary>
		public int CompareTo(Object obj)
		{
			CBannerInfo stb = (CBannerInfo)obj;
			if ( this.iPriority > stb.iPriority )
			{
				return -1;
			}
			else if ( this.iPriority < stb.iPriority )
			{
				return 1;
			}			
			return 0;
		}
	
	}
	
	//----------------------------------------
	//----------------------------------------	
	// MAIN CLASS
	//----------------------------------------	
	//----------------------------------------

	public class CBanner
	{
		public string sBannerImage = "";		
		public string sBannerShopLink = "";
		public int iBannerDuration;

		//--- Initializing
		public void Init(string sAppManufacturer, string sAppName, string sAppID, int iAppLCID)
		{
			// FIRST time only: Initialize the Banner start date
			RegistryKey rKey = Registry.CurrentUser;
			string sBaseKey = "SOFTWARE\\" + sAppManufacturer + "\\" + sAppName; 
			
			RegistryKey subKey = rKey.OpenSubKey(sBaseKey);
			// A missing key leaves subKey null, and a missing value makes GetValue return null;
			// either way this line throws, and sBannerInitDate stays null.
			try
			{
				sBannerInitDate = subKey.GetValue("BannerInitDate").ToString();
			}
			catch
			{
			}
			if(subKey != null) subKey.Close();
			
			if(sBannerInitDate == null)
			{
				subKey = rKey.CreateSubKey(sBaseKey);

				String sYear, sMonth, sDay;
				DateTime sDate = DateTime.Now;

				int iValue;
				iValue = sDate.Year;
				sYear = iValue.ToString();
				iValue = sDate.Month;
				sMonth = iValue.ToString();
				// Padding month and day to two digits keeps the stamp in yyyyMMdd form (month 3,
				// day 7 ends in 0307), so IsExpired can compare stamps as integers.
				if(sMonth.Length <=1) sMonth = "0" + sMonth;
				iValue = sDate.Day;
				sDay = iValue.ToString();
				if(sDay.Length <=1) sDay = "0" + sDay;
					sBannerInitDate = sYear + sMonth + sDay;

				subKey.SetValue("BannerInitDate",sBannerInitDate);
				subKey.Close();
			}
			
			// Defining file system paths
			sPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			sPath = sPath + "\\" + sAppManufacturer + "\\" + sAppName;
			
			DirectoryInfo dirInfo = new DirectoryInfo(sPath);
			
			try
			{
				if(!dirInfo.Exists) dirInfo.Create(); // Complete path to be created
			}
			catch
			{
			}
			
											sIniPath = sPath + "\\" + sAppName + ".ini";
			sIniUrl = "http://www.ralbevel.example/banner/get.php?id=" +  sAppID + "&lid=" + iAppLCID;
			sImagePath = sPath + "\\" + sAppName + ".dat";
			sBannerImage = sImagePath;
			sBannerShopLink = "http://www.ralbevel.example";
		}

		/// <summary>
		/// If the INI download or parse fails, iLastBanner stays -1 and the next call retries from
		/// the download.
		/// </summary>
		public void GetBannerInformation()
		{
			bool bState;
			// First: Get Banner INI file from the server
			if(iLastBanner == -1)
			{
				bState = DownloadIni();
				if(!bState) return;
				
				bState = ParseIni();
				if(!bState) return;
				
				iLastBanner = 0;
			}
			
			// IsExpired increments iLastBanner whenever it returns true, which is what moves this
			// loop forward; the loop stops at the first unexpired banner.
			while(IsExpired())
			{
				// every banner from here to the list's end has expired: the next call starts over
				if(iLastBanner == aBanners.Count)
				{
					iLastBanner = 0;
					return;
				}
			}
			
				CBannerInfo cb = (CBannerInfo) aBanners[iLastBanner];
	
				sImageUrl = cb.sBannerUrl;
				// A failed image download keeps the previous banner's values, yet the index still
				// advances.
				if(DownloadImage())
				{
					sBannerImage = sImagePath;
					sBannerShopLink = cb.sShopLink;
					iBannerDuration = cb.iDuration;
				}
				iLastBanner ++;
				if(iLastBanner == aBanners.Count) iLastBanner = 0;

		}		
		
		/// <summary>
		/// Only banners with iExpires above zero can expire. The reference day is the later of the
		/// first-run stamp and the upload day. With iExpires 30 and a later upload, the banner
		/// expires from the 31st day after upload, because today minus 30 days must lie after the
		/// reference day.
		/// </summary>
		private bool IsExpired()
		{
			CBannerInfo cb = (CBannerInfo) aBanners[iLastBanner];
			
			if(cb.iExpires > 0)
			{			
				// sUploadDate must have the year in characters 0-3, the month in 5-6 and the day
				// from 8 on, as in YYYY-MM-DD; Remove(4), Remove(7) then Remove(0,5), and
				// Remove(0,8) cut those out. Strings shorter than eight characters make Remove
				// throw.
				String Year = cb.sUploadDate;
				Year = Year.Remove(4);			
				String Month = cb.sUploadDate;
				Month = Month.Remove(7);
				Month = Month.Remove(0,5);
				String Day = cb.sUploadDate;
				Day = Day.Remove(0,8);
				
				String sUpload = Year + Month + Day;
				int iUpload = Convert.ToInt32 (sBannerInitDate, 10);
				int iCurrentUpload = Convert.ToInt32 (sUpload, 10);
				
				String sComp = sBannerInitDate;
				
				if ( iCurrentUpload > iUpload)
				{
					sComp = sUpload;
				}
				
				int iComp = Convert.ToInt32 (sComp, 10);
				
				
			
				DateTime sTodayDay = DateTime.Now;
				sTodayDay = sTodayDay.AddDays(0 - cb.iExpires);
				String sYear, sMonth, sDay;
					
				int iValue;
				iValue = sTodayDay.Year;
				sYear = iValue.ToString();
				iValue = sTodayDay.Month;
				sMonth = iValue.ToString();
				if(sMonth.Length <= 1) sMonth = "0" + sMonth;
				iValue = sTodayDay.Day;
				sDay = iValue.ToString();
				if(sDay.Length <= 1) sDay = "0" + sDay;
				
				String sTodayDate = sYear + sMonth + sDay;
				int iTodayDate = Convert.ToInt32 (sTodayDate, 10);
				
				if(iTodayDate > iComp)
				{
					iLastBanner++;
					return true;
				}
				else
					return false;

		}
			else
				return false;
		}
		
		
		/// <summary>
		/// Overwrites sIniPath and turns any WebClient exception into false.
		/// </summary>
		private bool DownloadIni()
		{
			WebClient downloadIniClient = new WebClient();
			bool bState = false;
			try
			{
				downloadIniClient.DownloadFile(sIniUrl, sIniPath);
				bState = true;
			}
			catch
			{
				bState = false;
			}
			return bState;
		}
		
		/// <summary>
		/// Every image goes to the same sImagePath, so sBannerImage keeps one path while the file's
		/// contents change.
		/// </summary>
		private bool DownloadImage()
		{
			WebClient downloadBannerClient = new WebClient();
			bool bState = false;
			try
			{
				downloadBannerClient.DownloadFile(sImageUrl, sImagePath);
				bState = true;
			}
			catch
			{
				bState = false;
			}
			return bState;				
		}
		
		/// <summary>
		/// Reads the INI through the Win32 profile API, which truncates values to the 512-character
		/// buffer. [general] must hold version 1 and a positive count, or false returns before any
		/// banner is added; non-numeric numbers make Convert.ToInt32 throw, and nothing here
		/// catches it.
		/// </summary>
		private bool ParseIni()
		{
			StringBuilder sRetBuffer = new StringBuilder(512);
		
			int iLastChar = GetPrivateProfileString("general", "redirect" ,"", sRetBuffer, 512, sIniPath);
			String sRedirect = sRetBuffer.ToString();

			iLastChar = GetPrivateProfileString("general", "version" ,"", sRetBuffer, 512, sIniPath);
			String sVersion = sRetBuffer.ToString();
			if(sVersion.Length == 0) return false;
			int iVersion = Convert.ToInt32 (sVersion, 10);
			
			if(iVersion != 1)
			{
				return false;
			}

			iLastChar = GetPrivateProfileString("general", "count" ,"", sRetBuffer, 512, sIniPath);
			String sIniCount = sRetBuffer.ToString();
			if(sIniCount.Length == 0) return false;
			int iIniCount = Convert.ToInt32 (sIniCount, 10);

			if(iIniCount <= 0)
			{
				return false;
			}
			
			// Sections are named 1 to count and read from count down, each inserted at the next
			// index, so section count sits first until Sort reorders by priority. Missing numeric
			// keys return length 0 and leave their field at 0.
			int i = iIniCount;
			int iInsert = 0;
			
			while( i > 0 ) 
			{
				CBannerInfo cb = new CBannerInfo();
				
				iLastChar = GetPrivateProfileString(i.ToString(), "image" ,"", sRetBuffer, 512, sIniPath);
				cb.sBannerUrl = sRetBuffer.ToString();
			
				iLastChar = GetPrivateProfileString(i.ToString(), "upload" ,"", sRetBuffer, 512, sIniPath);
				cb.sUploadDate = sRetBuffer.ToString();

				iLastChar = GetPrivateProfileString(i.ToString(), "start_date" ,"", sRetBuffer, 512, sIniPath);
				cb.sStartDate = sRetBuffer.ToString();

				iLastChar = GetPrivateProfileString(i.ToString(), "end_date" ,"", sRetBuffer, 512, sIniPath);
				cb.sEndDate = sRetBuffer.ToString();
				
				iLastChar = GetPrivateProfileString(i.ToString(), "expires" ,"", sRetBuffer, 512, sIniPath);
				String sTemp = sRetBuffer.ToString();
				if(iLastChar > 0) cb.iExpires = Convert.ToInt32 (sTemp, 10);

				iLastChar = GetPrivateProfileString(i.ToString(), "priority" ,"", sRetBuffer, 512, sIniPath);
				sTemp = sRetBuffer.ToString();
				if(iLastChar > 0) cb.iPriority = Convert.ToInt32 (sTemp, 10);
				
				iLastChar = GetPrivateProfileString(i.ToString(), "shop_link" ,"", sRetBuffer, 512, sIniPath);
				cb.sShopLink = sRetBuffer.ToString();


				iLastChar = GetPrivateProfileString(i.ToString(), "duration" ,"", sRetBuffer, 512, sIniPath);
				sTemp = sRetBuffer.ToString();
				if(iLastChar > 0) cb.iDuration = Convert.ToInt32 (sTemp, 10);

				iLastChar = GetPrivateProfileString(i.ToString(), "language" ,"", sRetBuffer, 512, sIniPath);
				sTemp = sRetBuffer.ToString();
				if(iLastChar > 0) cb.iLanguage = Convert.ToInt32 (sTemp, 10);

				aBanners.Insert(iInsert,cb);
				iInsert ++;
				i --;
			}
			
			aBanners.Sort();
		
			return true;
		}
		
 
 //----------------------------------------
 // INTERNAL
 //---------------------------------------- 
 
 		[DllImport("kernel32")]
		private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
		
		ArrayList aBanners = new ArrayList();
		/// <summary>
		/// -1 until the INI is parsed; afterwards the next banner to check, kept within 0 to
		/// Count-1 between calls.
		/// </summary>
		int iLastBanner = -1;

 		/// <summary>
 		/// First-run day as yyyyMMdd, null until Init reads or writes it.
 		/// </summary>
 		String sBannerInitDate;
 		String sPath = "";
		String sImagePath = "";
		String sImageUrl = "";
		String sIniPath = "";
		String sIniUrl = "";
	}
}
