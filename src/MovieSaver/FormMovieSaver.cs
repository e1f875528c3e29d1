/*
 * Runs a borderless, skinnable main window that takes a video page URL, has helper libraries find
 * the direct video link, and saves the video with a WebClient while showing progress. The
 * constructor reads the UI culture from a per-user registry key and creates the licensed
 * registration object through a COM class factory. It also starts background work for the
 * site-library update, the program update check and the rotating banner. FormMovieSaver_Load runs
 * the registration check and only then creates flvFinder, so URL analysis depends on Load having
 * run. A ChangeBtn click starts analysis on BackDownloader, whose completion opens the save dialog
 * and starts the async download; the same button cancels while bDownloadingVideo is set.
 */
using System;
using System.Text;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using EMRegSysLib;
using VideoSites;
using HDX4VideoSitesWatcher;
using HDX4VideoSites;

namespace MovieSaver
{
    public class FormMovieSaver : System.Windows.Forms.Form
    {
		/// <summary>
		/// Created in the constructor through CreateInstanceLic; FormMovieSaver_Load queries it and
		/// hands it to NagScreen.
		/// </summary>
		private IEMRegSys oRegSys;
        /// <summary>
        /// Stays null until FormMovieSaver_Load assigns it; BackDownloader_DoWork and DownloadVideo
        /// both dereference it.
        /// </summary>
        VideoSites.CFlvFinder flvFinder;
        /// <summary>
        /// Used only by the bgVideoSitesUpdate worker that the constructor starts.
        /// </summary>
        CVideoSitesFinder m_dllUpdateCheck;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// DownloadVideo creates a new client for each download. It is disposed when the save
		/// dialog is dismissed, when the start fails, or in DownloadFileCompletedCallback, and
		/// ChangeBtn_Click calls CancelAsync on it while a download runs.
		/// </summary>
		private WebClient wcVideoClient = null;

		private PictureBox BannerBox;
		private PictureBox CloseBtn;
		private PictureBox LineOpen;
		private PictureBox LineChange;
		private ImageList FileTreeImages;
		private PictureBox ChangeBtn;
		private System.Windows.Forms.OpenFileDialog OpenFileDlg;
		private Label Title;
		private Label OpenLabel;
		private Label FourCCLabel;
		private PictureBox MinimizeBtn;
        private ToolTip ToolTips;
		/// <summary>
		/// sCompany and sProduct form the registry path SOFTWARE\&lt;company&gt;\&lt;product&gt;
		/// under HKEY_CURRENT_USER and are also passed to the update, banner, finder and watcher
		/// helpers, so changing either moves the stored settings.
		/// </summary>
		private string sCompany = "Ralbevel Media";
		private string sProduct = "Movie Saver 2.0";
		private string sProductID = "10";
		/// <summary>
		/// Overwritten in the constructor with the LCID stored in the registry, as a decimal string
		/// such as "1033".
		/// </summary>
		private string sProductLCID = "1033";
		private string sUpdateIni = "http://www.ralbevel.example/software/moviesaver.ini";
		private string sUpdateID = "[moviesaver]";
		EMUpdateClass.CEMUpdate EmUpdate = new EMUpdateClass.CEMUpdate();
		JalveLin.CBanner Banner = new JalveLin.CBanner();
		MessageForm messageBox = new MessageForm();
		HDX4VideoSitesWatcher.CVideoSitesWatcher videoSitesWatcher = new HDX4VideoSitesWatcher.CVideoSitesWatcher();
		/// <summary>
		/// Set by SkinComponents when a skin folder exists; the hover handlers then load button
		/// images from that folder instead of the embedded resources.
		/// </summary>
		bool bSkinMode = false;
		/// <summary>
		/// GetString looks up the thread's current UI culture at call time, so the strings follow
		/// the culture the constructor sets even though this field is initialized before the
		/// constructor body runs.
		/// </summary>
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager("MovieSaver.WinFormStrings", typeof(FormMovieSaver).Assembly);
		ContextMenuStrip FormMenu;
		ToolStripMenuItem FormMenuLanguage;
		ToolStripMenuItem englishToolStripMenuItem;
		ToolStripMenuItem germanToolStripMenuItem;
		/// <summary>
		/// Base folder for the optional skin directory.
		/// </summary>
		string sAppPath = Application.StartupPath;
        /// <summary>
        /// True from the start of DownloadFileAsync until DownloadFileCompletedCallback. While it
        /// is set, ChangeBtn acts as a cancel button, and closing or switching language asks for
        /// confirmation.
        /// </summary>
        bool bDownloadingVideo = false;
        /// <summary>
        /// Set when the user cancels; DownloadFileCompletedCallback reads it to delete the partial
        /// file and then resets it.
        /// </summary>
        bool bCanceled = false;
		private BackgroundWorker BackWorker;
		private System.Windows.Forms.Timer BannerTimer;
		/// <summary>
		/// Counts one-second BannerTimer ticks since the current banner appeared.
		/// </summary>
		int iTimmerTicks = 0;
		private BackgroundWorker BackUpdate;
		private PictureBox MenuBtn;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem aboutToolStripMenuItem;
		private TextBox InputURL;
		private ProgressBar DownloadProgressBar;
		private Label ProgressLabel;
		private PictureBox LineProg;
		private SaveFileDialog SaveFileDlg;
		private BackgroundWorker BackDownloader;
		/// <summary>
		/// Written on the worker thread by BackDownloader_DoWork and read on the UI thread in
		/// BackDownloader_RunWorkerCompleted.
		/// </summary>
		bool bUrlFound = false;
		private Label FileInfoName;
		string sNameText = "";
		string sStatusText = "";
		/// <summary>
		/// Target path of the running download, kept so a canceled download's file can be deleted.
		/// </summary>
		string sDownloadFilePath;
		private PictureBox pictureBox1;
		private PictureBox pictureBox2;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem youTubeToolStripMenuItem;
		private ToolStripMenuItem vidToolStripMenuItem;
		private ToolStripMenuItem clipFishToolStripMenuItem;
		private ToolStripMenuItem myVideoToolStripMenuItem;
		private Label FileInfoStatus;
		private ToolStripMenuItem videUToolStripMenuItem;
		private ToolStripMenuItem iFILMToolStripMenuItem;
		private ToolStripMenuItem dailymotionToolStripMenuItem;
		private ToolStripMenuItem bliptvToolStripMenuItem;
		private ToolStripMenuItem netherlandsToolStripMenuItem;
		private ToolStripMenuItem frenchToolStripMenuItem;
		private ToolStripMenuItem sevenloadToolStripMenuItem;
		private ToolStripMenuItem metacafeToolStripMenuItem;
		private ToolStripMenuItem mySpaceToolStripMenuItem;
		private ToolStripMenuItem yahooToolStripMenuItem;
		private ToolStripMenuItem veohToolStripMenuItem;
		/// <summary>
		/// Mouse position inside the form when a left-button drag began.
		/// </summary>
		private Point loc;
		/// <summary>
		/// Screen point of the last press on MenuBtn; FormMenu opens there.
		/// </summary>
		private Point menuLoc;
		private bool moving;

        /// <summary>
        /// With PreserveSig false, a failing HRESULT is thrown as an exception and the requested
        /// interface comes back as the return value.
        /// </summary>
        [DllImport("ole32.dll", SetLastError = false, CharSet = CharSet.Unicode, PreserveSig = false)]
        [return: MarshalAs(UnmanagedType.Interface)]
        static extern object CoGetClassObject(
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid rclsid,
            CLSCTX dwClsContext,
            IntPtr pServerInfo,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid riid);

        /// <summary>
        /// The method order must match the COM vtable: the IClassFactory methods first, then the
        /// IClassFactory2 additions. Reordering them makes the calls land on the wrong slots.
        /// </summary>
        [ComImport]
        [Guid("B196B28F-BAB4-101A-B69C-00AA00341D07")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        interface IClassFactory2
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            Object CreateInstance(
                [MarshalAs(UnmanagedType.Interface), In] Object unused,
                [MarshalAs(UnmanagedType.LPStruct), In] Guid iid);
            void LockServer(int fLock);
            IntPtr GetLicInfo();
            [return: MarshalAs(UnmanagedType.BStr)]
            string RequestLicKey([MarshalAs(UnmanagedType.U4), In] int reserved);
            [return: MarshalAs(UnmanagedType.Interface)]
            Object CreateInstanceLic(
                [MarshalAs(UnmanagedType.Interface), In] Object pUnkOuter,
                [MarshalAs(UnmanagedType.Interface), In] Object pUnkReserved,
                [MarshalAs(UnmanagedType.LPStruct), In] Guid iid,
                [MarshalAs(UnmanagedType.BStr), In] string bstrKey);
        }

        /// <summary>
        /// Only CLSCTX_INPROC_SERVER is used here, so the class object is loaded into this process.
        /// </summary>
        [Flags]
        enum CLSCTX : uint
        {
            CLSCTX_INPROC_SERVER = 0x1,
            CLSCTX_INPROC_HANDLER = 0x2,
            CLSCTX_LOCAL_SERVER = 0x4,
            CLSCTX_INPROC_SERVER16 = 0x8,
            CLSCTX_REMOTE_SERVER = 0x10,
            CLSCTX_INPROC_HANDLER16 = 0x20,
            CLSCTX_RESERVED1 = 0x40,
            CLSCTX_RESERVED2 = 0x80,
            CLSCTX_RESERVED3 = 0x100,
            CLSCTX_RESERVED4 = 0x200,
            CLSCTX_NO_CODE_DOWNLOAD = 0x400,
            CLSCTX_RESERVED5 = 0x800,
            CLSCTX_NO_CUSTOM_MARSHAL = 0x1000,
            CLSCTX_ENABLE_CODE_DOWNLOAD = 0x2000,
            CLSCTX_NO_FAILURE_LOG = 0x4000,
            CLSCTX_DISABLE_AAA = 0x8000,
            CLSCTX_ENABLE_AAA = 0x10000,
            CLSCTX_FROM_DEFAULT_CONTEXT = 0x20000,
            CLSCTX_INPROC = CLSCTX_INPROC_SERVER | CLSCTX_INPROC_HANDLER,
            CLSCTX_SERVER = CLSCTX_INPROC_SERVER | CLSCTX_LOCAL_SERVER | CLSCTX_REMOTE_SERVER,
            CLSCTX_ALL = CLSCTX_SERVER | CLSCTX_INPROC_HANDLER
        }

        //Initialize your Form
		public FormMovieSaver()
		{
            // Order matters here: the culture is set before InitializeComponent so that
            // ApplyResources picks the localized layout and texts.
            RegistryKey baseKey = Registry.CurrentUser;
            String sSubKey = "SOFTWARE\\" + sCompany + "\\" + sProduct;
            RegistryKey progKey = baseKey.OpenSubKey(sSubKey);

            // On first run there is no key yet, so it is created with the current culture's LCID
            // and the GetValue below finds a value.
            if (progKey == null)
            {
                //first run
                int iCurCulture = System.Threading.Thread.CurrentThread.CurrentCulture.LCID;
                progKey = baseKey.CreateSubKey(sSubKey);
                progKey.SetValue("LCID", iCurCulture.ToString());
            }

            // The stored string is parsed as base 10; for example "1031" becomes CultureInfo(1031)
            // for both formatting and UI resources.
            sProductLCID = progKey.GetValue("LCID").ToString();
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Convert.ToInt32(sProductLCID, 10));
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Convert.ToInt32(sProductLCID, 10));
			
            InitializeComponent();
            // DoSplash blocks the constructor until the splash has been shown and closed.
            DoSplash();

            // Gets the class factory of the registration COM class from an in-process server; the
            // as cast yields null if the object lacks IClassFactory2.
            IClassFactory2 factory = CoGetClassObject(typeof(CoEMRegSysClass).GUID,
                                          CLSCTX.CLSCTX_INPROC_SERVER,
                                          default(System.IntPtr), typeof(IClassFactory2).GUID) as IClassFactory2;
            // RequestLicKey(0) returns the runtime license key, which is mixed into the word
            // passed to CreateInstanceLic.
            string sKey = factory.RequestLicKey(0);
            string str = "{LICENSE-KEY-PLACEHOLDER}" + "_" + "Ralbevel_Media_GmbH" + "_";
            int strLen = str.Length;
            int KeyLen = sKey.Length;
            string sLicWord = "";
            int j = 0;

            // Interleaves the two strings: after each character of str, the next character of sKey
            // is appended, and j wraps to 0 when the key runs out. For example, str "abc" with key
            // "XY" gives aXbYcX, so the word is always twice as long as str.
            for (int i = 0; i < strLen; i++)
            {
                sLicWord += str.Substring(i, 1);

                if (j >= (KeyLen))
                    j = 0;

                sLicWord += sKey.Substring(j, 1);
                j++;
            }

            // The registration object is created with the interleaved word as the license string.
            oRegSys = factory.CreateInstanceLic(null, null,
               typeof(IEMRegSys).GUID, sLicWord) as IEMRegSys;

			

			// Both info labels start with the empty texts held in sNameText and sStatusText.
			FileInfoName.Text = sNameText;
			FileInfoStatus.Text = sStatusText;

			// Init must come before BackUpdate starts, because UpdateCheck runs on that worker and
			// uses these settings.
			EmUpdate.Init( this.sCompany, this.sProduct, this.sUpdateIni,  this.sUpdateID);

            // The worker is local and has no completion handler, so its outcome stays inside
            // CVideoSitesFinder.
            m_dllUpdateCheck = new CVideoSitesFinder();
            BackgroundWorker bgVideoSitesUpdate = new BackgroundWorker();
            bgVideoSitesUpdate.DoWork += new DoWorkEventHandler(bgVideoSitesUpdate_DoWork);
            bgVideoSitesUpdate.RunWorkerAsync();

            //silent update check
			BackUpdate.RunWorkerAsync();

			//transparency on UpperBound Area
			Bitmap bmp1 = new Bitmap(this.BackgroundImage);
			// The colour of the top-left pixel becomes transparent. Together with the Magenta
			// TransparencyKey set in InitializeComponent, this gives the window its shape.
			bmp1.MakeTransparent(bmp1.GetPixel(0,0));
			this.BackgroundImage = bmp1;

			//languages
			englishToolStripMenuItem.Checked = false;
			// All four language items are cleared first, so at most one is checked; an LCID other
			// than the four below leaves none checked.
			germanToolStripMenuItem.Checked = false;
			netherlandsToolStripMenuItem.Checked = false;
            frenchToolStripMenuItem.Checked = false;

			
			// The four LCIDs match the language handlers: 1031, 1033, 1043 and 1036.
			if(sProductLCID == "1031")
			{
				this.germanToolStripMenuItem.Checked = true;
			}
            if (sProductLCID == "1033")
            {
                this.englishToolStripMenuItem.Checked = true;
            }
			if(sProductLCID == "1043")
			{
				this.netherlandsToolStripMenuItem.Checked = true;
			}
            if (sProductLCID == "1036")
            {
                this.frenchToolStripMenuItem.Checked = true;
            }
			
			// Runs after the transparency step, so a skin's BackgroundImage replaces the processed
			// bitmap as it is loaded from disk.
			this.SkinComponents();

			//initialize EM Banner
			Banner.Init(this.sCompany, this.sProduct, this.sProductID, Convert.ToInt32(sProductLCID, 10));

			// Fetches the first banner; later fetches come from BannerTimer_Tick.
			this.ShowBanner();


		}

		/// <summary>
		/// Shows the splash, lets the message queue run once, then keeps it on screen for three
		/// seconds before closing it.
		/// </summary>
		void DoSplash()
		{
            Splash splash = new Splash();
            splash.Show();
            // Under Mono the window paints only from the message queue, so that is let through once.
            Application.DoEvents();
            // The sleep runs on the UI thread, so the form stays unresponsive for those 3000 ms.
            System.Threading.Thread.Sleep(3000);
            splash.Close();
		}

        #region global events

		/// <summary>
		/// Dragging the borderless window: the press point is stored in client coordinates, and
		/// MouseMove shifts Location by the offset from it.
		/// </summary>
		private void Form_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				this.moving = true;
				this.loc = new System.Drawing.Point(e.X, e.Y);
			}

		}

		private void Form_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.moving)
			{
				// For example, a press at (10,5) followed by a move event at (14,8) shifts the
				// form by (4,3). That puts the cursor back at (10,5) relative to the form, so the
				// window follows the mouse.
				this.Location = new System.Drawing.Point(this.Location.X + e.X - this.loc.X, this.Location.Y + e.Y - this.loc.Y);
			}

		}

		private void Form_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				// Only releasing the left button ends the drag that the left button started.
				this.moving = false;
			}
		}

		/// <summary>
		/// Only the existence of the skin folder is checked. Each of the four PNG files must be
		/// there, because a missing file makes Image.FromFile throw out of the constructor.
		/// </summary>
		private void SkinComponents()
		{
			//do skin directory exist
			DirectoryInfo skinInfo = new DirectoryInfo(sAppPath+"\\skin");
			if(skinInfo.Exists == true)
			{
				this.BackgroundImage = Image.FromFile(sAppPath+"\\skin\\BackgroundImage.png");
				this.CloseBtn.Image = Image.FromFile(sAppPath+"\\skin\\CloseBtnN.png");
				this.MinimizeBtn.Image = Image.FromFile(sAppPath+"\\skin\\MinimizeBtnN.png");
				this.MenuBtn.Image = Image.FromFile(sAppPath+"\\skin\\MenuBtnN.png");
				
				// Skin mode is switched on only after all four images have loaded.
				this.bSkinMode = true;

			}
		}

			/// <summary>
			/// Asks for confirmation only while a download runs; answering No keeps the window
			/// open.
			/// </summary>
			void Close_Click(object sender, EventArgs e)
			{
                if (bDownloadingVideo == true)
                {
                    if (messageBox.Show(this, resources.GetString("TXT_WARNING_ONCLOSE"), "Movie Saver 2.0", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        return;
                }

                this.Close();
			}

			/// <summary>
			/// The hover handlers swap between the H (hover) and N (normal) images. In skin mode
			/// they read the file from disk on each event.
			/// </summary>
			void Close_MouseIn(object sender, EventArgs e)
			{
				if (this.bSkinMode)
				{
					this.CloseBtn.Image = Image.FromFile(sAppPath+"\\skin\\CloseBtnH.png");
				}
				else
				{
					this.CloseBtn.Image = MovieSaver.Properties.Resources.BtnCloseH; 
				}
			}

			void Close_MouseOut(object sender, EventArgs e)
			{
				if (this.bSkinMode)
				{
					this.CloseBtn.Image = Image.FromFile(sAppPath+"\\skin\\CloseBtnN.png");
				}
				else
				{
					this.CloseBtn.Image = MovieSaver.Properties.Resources.BtnCloseN; 
				}
			}

			void MinimizeBtn_Click(object sender, EventArgs e)
			{
				this.WindowState = FormWindowState.Minimized;
			}

			void MinimizeBtn_MouseIn(object sender, EventArgs e)
			{
				if (this.bSkinMode)
				{
					this.MinimizeBtn.Image = Image.FromFile(sAppPath+"\\skin\\MinimizeBtnH.png");
				}
				else
				{
					this.MinimizeBtn.Image = MovieSaver.Properties.Resources.BtnMinH; 
				}
			}

			void MinimizeBtn_MouseOut(object sender, EventArgs e)
			{
				if (this.bSkinMode)
				{
					this.MinimizeBtn.Image = Image.FromFile(sAppPath+"\\skin\\MinimizeBtnN.png");
				}
				else
				{
					this.MinimizeBtn.Image = MovieSaver.Properties.Resources.BtnMinN; 
				}
			}
			
			void MenuBtn_MouseIn(object sender, EventArgs e)
			{
				if (this.bSkinMode)
				{
					this.MenuBtn.Image = Image.FromFile(sAppPath+"\\skin\\MenuBtnH.png");
				}
				else
				{
					this.MenuBtn.Image = MovieSaver.Properties.Resources.BtnMenuH; 
				}
			}

			void MenuBtn_MouseOut(object sender, EventArgs e)
			{
				if (this.bSkinMode)
				{
					this.MenuBtn.Image = Image.FromFile(sAppPath+"\\skin\\MenuBtnN.png");
				}
				else
				{
					this.MenuBtn.Image = MovieSaver.Properties.Resources.BtnMenuN; 
				}
			}

			/// <summary>
			/// Stores the press point in screen coordinates so that MenuBtn_Click opens FormMenu
			/// under the cursor.
			/// </summary>
			void MenuBtn_MouseDown(object sender, MouseEventArgs e)
			{
				this.menuLoc = this.MenuBtn.PointToScreen(new System.Drawing.Point(e.X, e.Y));

			}

			private void MenuBtn_Click(object sender, EventArgs e)
			{
				this.FormMenu.Show(this.menuLoc);
			}

			/// <summary>
			/// The About dialog is modal.
			/// </summary>
			private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
			{
				About myAbout = new About();
				myAbout.ShowDialog();
			}

			/// <summary>
			/// Each language handler follows the same steps. It confirms if a download runs, writes
			/// the LCID with CreateSubKey, which opens or creates the key, and updates the
			/// checkmarks. Application.Restart then lets the constructor apply the new culture.
			/// </summary>
			private void englishToolStripMenuItem_Click(object sender, EventArgs e)
			{
                if (bDownloadingVideo == true)
                {
                    if (messageBox.Show(this, resources.GetString("TXT_WARNING_ONCLOSE"), "Movie Saver 2.0", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        return;
                }
				RegistryKey baseKey = Registry.CurrentUser;
				String sSubKey = "SOFTWARE\\"+this.sCompany+"\\"+this.sProduct;
				RegistryKey progKey = baseKey.CreateSubKey(sSubKey);
				progKey.SetValue("LCID", "1033");
				this.englishToolStripMenuItem.Checked = true;
				this.germanToolStripMenuItem.Checked = false;
				this.netherlandsToolStripMenuItem.Checked = false;
                this.frenchToolStripMenuItem.Checked = false;
								
				// The restart ends this instance, so a running download stops; that is why the
				// confirmation above is asked.
				Application.Restart();
			}
		
			private void germanToolStripMenuItem_Click(object sender, EventArgs e)
			{
                if (bDownloadingVideo == true)
                {
                    if (messageBox.Show(this, resources.GetString("TXT_WARNING_ONCLOSE"), "Movie Saver 2.0", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        return;
                }
				RegistryKey baseKey = Registry.CurrentUser;
				String sSubKey = "SOFTWARE\\"+this.sCompany+"\\"+this.sProduct;
				RegistryKey progKey = baseKey.CreateSubKey(sSubKey);
				// 1031 is German (Germany).
				progKey.SetValue("LCID", "1031");
				this.englishToolStripMenuItem.Checked = false;
				this.germanToolStripMenuItem.Checked = true;
				this.netherlandsToolStripMenuItem.Checked = false;
                this.frenchToolStripMenuItem.Checked = false;
				Application.Restart();
			}

			private void netherlandsToolStripMenuItem_Click(object sender, EventArgs e)
			{
                if (bDownloadingVideo == true)
                {
                    if (messageBox.Show(this, resources.GetString("TXT_WARNING_ONCLOSE"), "Movie Saver 2.0", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        return;
                }
				RegistryKey baseKey = Registry.CurrentUser;
				String sSubKey = "SOFTWARE\\"+this.sCompany+"\\"+this.sProduct;
				RegistryKey progKey = baseKey.CreateSubKey(sSubKey);
				progKey.SetValue("LCID", "1043"); //Dutch(Netherlands)
				this.englishToolStripMenuItem.Checked = false;
				this.germanToolStripMenuItem.Checked = false;
				this.netherlandsToolStripMenuItem.Checked = true;
                this.frenchToolStripMenuItem.Checked = false;
				Application.Restart();
			}

            private void frenchToolStripMenuItem_Click(object sender, EventArgs e)
            {
                if (bDownloadingVideo == true)
                {
                    if (messageBox.Show(this, resources.GetString("TXT_WARNING_ONCLOSE"), "Movie Saver 2.0", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        return;
                }
                RegistryKey baseKey = Registry.CurrentUser;
                String sSubKey = "SOFTWARE\\" + this.sCompany + "\\" + this.sProduct;
                RegistryKey progKey = baseKey.CreateSubKey(sSubKey);
                // The checkmarks set here show only until the restart rebuilds the menu from the
                // stored LCID.
                progKey.SetValue("LCID", "1036"); //french
                this.englishToolStripMenuItem.Checked = false;
                this.germanToolStripMenuItem.Checked = false;
                this.netherlandsToolStripMenuItem.Checked = false;
                this.frenchToolStripMenuItem.Checked = true;
                Application.Restart();
            }

		#endregion

		#region menu

        /// <summary>
        /// Each site item only opens that portal's home page through GoToWebPage.
        /// </summary>
        private void youTubeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GoToWebPage("http://www.youtube.com/");
        }
		
			private void vidToolStripMenuItem_Click(object sender, EventArgs e)
			{
				GoToWebPage("http://video.google.com/");
			}
		
			private void clipFishToolStripMenuItem_Click(object sender, EventArgs e)
			{
				GoToWebPage("http://www.clipfish.com/");
			}

			private void myVideoToolStripMenuItem_Click(object sender, EventArgs e)
			{
				GoToWebPage("http://www.myvideo.de/");
			}

            private void videUToolStripMenuItem_Click(object sender, EventArgs e)
            {
                GoToWebPage("http://www.videu.com/");
            }
		
			private void iFILMToolStripMenuItem_Click(object sender, EventArgs e)
			{
				GoToWebPage("http://www.ifilm.com/");
			}
		
			private void dailymotionToolStripMenuItem_Click(object sender, EventArgs e)
			{
				GoToWebPage("http://www.dailymotion.com/");
			}

            private void bliptvToolStripMenuItem_Click(object sender, EventArgs e)
            {
                GoToWebPage("http://blip.tv/");
            }

            private void sevenloadToolStripMenuItem_Click(object sender, EventArgs e)
            {
                GoToWebPage("http://www.sevenload.com/");
            }

            private void metacafeToolStripMenuItem_Click(object sender, EventArgs e)
            {
                GoToWebPage("http://www.metacafe.com/");
            }

            private void mySpaceToolStripMenuItem_Click(object sender, EventArgs e)
            {
                GoToWebPage("http://www.myspace.com/");
            }

            private void yahooToolStripMenuItem_Click(object sender, EventArgs e)
            {
                GoToWebPage("http://video.yahoo.com/");
            }

            private void veohToolStripMenuItem_Click(object sender, EventArgs e)
            {
                GoToWebPage("http://www.veoh.com/");
            }

        #endregion

		/// <summary>
		/// RunWorkerAsync throws if the worker is busy. BannerTimer is started only from
		/// RunWorkerCompleted, so the worker is idle whenever the tick calls this again.
		/// </summary>
		private void ShowBanner()
		{
			this.BackWorker.RunWorkerAsync();
			
		}

		/// <summary>
		/// This runs on a worker thread. Errors are swallowed, so a missing banner image or failed
		/// fetch never stops the app. The shown image stays until RunWorkerCompleted replaces it.
		/// </summary>
		private void BackWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				// Fills the Banner fields that the completion handler reads: sBannerImage,
				// iBannerDuration and sBannerShopLink.
				Banner.GetBannerInformation();
			}
			catch(Exception x)
			{
			}
			
		}

		/// <summary>
		/// Shows the fetched banner and, if it has a duration, starts counting toward the next
		/// fetch.
		/// </summary>
		private void BackWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				// RunWorkerCompleted runs on the thread that started the worker, here the UI
				// thread, so BannerBox can be set directly. The image is read from memory, so the
				// file stays free for the next download, and the old one is disposed once replaced.
				Image oldImage = this.BannerBox.Image;
				this.BannerBox.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(Banner.sBannerImage)));
				if(oldImage != null) oldImage.Dispose();
			}
			catch(Exception x)
			{
			}
		

			try
			{
				// The timer interval is 1000 ms, so the duration counts seconds. Zero or less
				// means no rotation, and the current banner stays.
				if(Banner.iBannerDuration > 0)
				{
					this.iTimmerTicks = 0;
					this.BannerTimer.Start();
				}
			}
			catch(Exception x)
			{
			}
		}

		/// <summary>
		/// For example, with iBannerDuration 30, the 30th tick, about 30 seconds later, stops the
		/// timer and fetches the next banner.
		/// </summary>
		private void BannerTimer_Tick(object sender, EventArgs e)
		{
			this.iTimmerTicks++;

			if(this.iTimmerTicks >= this.Banner.iBannerDuration)
			{
				this.BannerTimer.Stop();
				this.ShowBanner();
			}
		}

		private void BannerBox_Click(object sender, EventArgs e)
		{
			Uri shopUri;
			// Only an absolute http or https link is opened; anything else, including an empty
			// link, makes the click do nothing.
			if(!Uri.TryCreate(Banner.sBannerShopLink, UriKind.Absolute, out shopUri) ||
				(shopUri.Scheme != Uri.UriSchemeHttp && shopUri.Scheme != Uri.UriSchemeHttps))
			{
				return;
			}

			Process userWebLink = new Process();
			// The URL is started through the shell, which opens it in the default browser; launch
			// failures are swallowed.
			userWebLink.StartInfo.FileName = shopUri.AbsoluteUri;
			try
			{
				userWebLink.Start();
			}
			catch(Exception x)
			{
			}
		}

		private void BackUpdate_DoWork(object sender, DoWorkEventArgs e)
		{
            // Runs the update check on the worker thread; its results are read in
            // BackUpdate_RunWorkerCompleted on the UI thread.
            EmUpdate.UpdateCheck();
		}

		private void BackUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.moving = false;

			// Only when a newer version was found is the modal Update dialog shown, with localized
			// texts and the download link.
			if(this.EmUpdate.bNewVersionFound == true)
			{	
				Update Up = new Update();
				Up.UpTitle = this.sProduct;
				Up.UpText = resources.GetString("TXT_UP_UPDATE");
				Up.UpLink = EmUpdate.sUpdateUrl;
				Up.UpBtnYes = resources.GetString("TXT_MR_YES");
				Up.UpBtnNo = resources.GetString("TXT_MR_NO");
				// UpdateLoad is called after all Up properties are set and before ShowDialog.
				Up.UpdateLoad();
				Up.ShowDialog();
			}
		}

		/// <summary>
		/// ChangeBtn has two roles. While a download runs, it sets bCanceled and cancels, and
		/// DownloadFileCompletedCallback then deletes the file. Otherwise the text must have at
		/// least one character and a dot, so "abc" is ignored and "example.com/v" passes.
		/// </summary>
		private void ChangeBtn_Click(object sender, EventArgs e)
		{
            if (this.bDownloadingVideo == true)
            {
                this.bCanceled = true;
                this.wcVideoClient.CancelAsync();
                return;
            }
			string sUrlToCheck = this.InputURL.Text;
			if(sUrlToCheck.Length < 1 || sUrlToCheck.Contains(".") == false)
				return;

            //Is The selected Portal Downloadable?
            bool bIsPortalDowndableResult = this.videoSitesWatcher.IsPortalDownloadable(sUrlToCheck);
            // Portals the watcher reports as not downloadable get a message and no analysis.
            if (!bIsPortalDowndableResult)
            {
                messageBox.Show(this, resources.GetString("TXT_FORM_PORTALNOTWORKING"), this.sProduct, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

			// Update repaints the status at once, before the worker starts. A click while
			// BackDownloader is still busy only repeats this status.
			FileInfoStatus.Text = resources.GetString("TXT_FLV_ANALYZINGURL");
			FileInfoStatus.Update();
			//start analyze
			if(this.BackDownloader.IsBusy != true)
				this.BackDownloader.RunWorkerAsync();
		}
        
		/// <summary>
		/// DownloadVideo returns true when it started a download or the user dismissed the save
		/// dialog. Either case ends here; a failed analysis or a failed start falls through to the
		/// unknown-URL status.
		/// </summary>
		private void BackDownloader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			//Download the File
			if(bUrlFound == true)
			{
			    if(DownloadVideo())
					return;
			}
			
			FileInfoStatus.Text = resources.GetString("TXT_FLV_UNKNOWNURL");
			FileInfoStatus.Update();
			
		}

		/// <summary>
		/// ChangeBtn uses the Cancel image set while downloading and the Change image set
		/// otherwise. N is normal, H is hover and P is pressed.
		/// </summary>
		private void ChangeBtn_MouseIn(object sender, EventArgs e)
		{
            if (this.bDownloadingVideo == true)
            {
                this.ChangeBtn.Image = MovieSaver.Properties.Resources.BtnCancelH;
            }
            else
            {
                this.ChangeBtn.Image = MovieSaver.Properties.Resources.BtnChangeH; 
            }
		}

		private void ChangeBtn_MouseOut(object sender, EventArgs e)
		{
            if (this.bDownloadingVideo == true)
            {
                this.ChangeBtn.Image = MovieSaver.Properties.Resources.BtnCancelN;
            }
            else
            {
                this.ChangeBtn.Image = MovieSaver.Properties.Resources.BtnChangeN; 
            }
		}

		private void ChangeBtn_MouseDown(object sender, MouseEventArgs e)
		{
            if (this.bDownloadingVideo == true)
            {
                this.ChangeBtn.Image = MovieSaver.Properties.Resources.BtnCancelP;
            }
            else
            {
                this.ChangeBtn.Image = MovieSaver.Properties.Resources.BtnChangeP; 
            }
		}

		private void ChangeBtn_MouseUp(object sender, MouseEventArgs e)
		{
            if (this.bDownloadingVideo == true)
            {
                this.ChangeBtn.Image = MovieSaver.Properties.Resources.BtnCancelN;
            }
            else
            {
                this.ChangeBtn.Image = MovieSaver.Properties.Resources.BtnChangeN; 
            }
		}
	
		/// <summary>
		/// Opens the URL through the shell, so the default browser handles it; errors are
		/// swallowed.
		/// </summary>
		private void GoToWebPage(string WebUrl)
		{
			Process userWebLink = new Process();
			userWebLink.StartInfo.FileName = WebUrl;
			try
			{
				userWebLink.Start();
			}
			catch(Exception x)
			{
			}
		}

		/// <summary>
		/// Runs on the worker thread. GetFLVVideoUrl sets bUrlFound, and DownloadVideo later reads
		/// the finder's sFLVVideoTitle, sFLVVideoUrl and FileExtension.
		/// </summary>
		private void BackDownloader_DoWork(object sender, DoWorkEventArgs e)
		{
			string sUrlToCheck = this.InputURL.Text;
			bUrlFound = flvFinder.GetFLVVideoUrl(sUrlToCheck);
		}

			/// <summary>
			/// Called on the UI thread from BackDownloader_RunWorkerCompleted. WebClient therefore
			/// raises its progress and completion events on that thread, and the callbacks can
			/// touch controls directly.
			/// </summary>
			public bool DownloadVideo()
			{
				//Settings
				wcVideoClient = new WebClient();
				wcVideoClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.DownloadProgressCallback);
				wcVideoClient.DownloadFileCompleted += new AsyncCompletedEventHandler(this.DownloadFileCompletedCallback);
				wcVideoClient.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)");
				
				FileInfoName.Text = flvFinder.sFLVVideoTitle;
				FileInfoName.Update();

				// The title becomes the suggested file name, with characters Windows forbids in
				// file names and line breaks or tabs replaced by spaces; for example, "Cats: Part
				// 1/2" becomes "Cats  Part 1 2".
				string sFileName = flvFinder.sFLVVideoTitle;
					//replace the prohibited characters froms the filename
					//replace \ / : * ? " < > |
					sFileName = sFileName.Replace("\\", " ");
					sFileName = sFileName.Replace("/", " ");
					sFileName = sFileName.Replace("|", " ");
					sFileName = sFileName.Replace(":", " ");
					sFileName = sFileName.Replace("*", " ");
					sFileName = sFileName.Replace("?", " ");
					sFileName = sFileName.Replace("<", " ");
					sFileName = sFileName.Replace(">", " ");
					sFileName = sFileName.Replace("\"", " ");
					//clear another whitespaces
					sFileName = sFileName.Replace("\n", " ");
					sFileName = sFileName.Replace("\t", " ");
					sFileName = sFileName.Replace("\r", " ");

				SaveFileDlg.FileName = sFileName;
				// FileExtension carries a leading dot, which Remove drops; for example, ".mp4"
				// gives "mp4". Unknown extensions get a built filter, so ".webm" yields "WEBM
				// Video (*.webm)|*.webm".
				SaveFileDlg.DefaultExt = flvFinder.FileExtension.Remove(0,1);
                if (SaveFileDlg.DefaultExt.ToLower().Equals("flv"))
                    SaveFileDlg.Filter = "Flash Video (*.flv)|*.flv";
                else if (SaveFileDlg.DefaultExt.ToLower().Equals("mp4"))
                    SaveFileDlg.Filter = "MP4 Video (*.mp4)|*.mp4";
                else if (SaveFileDlg.DefaultExt.ToLower().Equals("mpg"))
                    SaveFileDlg.Filter = "MPEG Video (*.mpg)|*.mpg";
                else if (SaveFileDlg.DefaultExt.ToLower().Equals("avi"))
                    SaveFileDlg.Filter = "AVI Video (*.avi)|*.avi";
                else
                    SaveFileDlg.Filter = string.Format("{0} Video (*{1})|*{1}", SaveFileDlg.DefaultExt.ToUpper(), flvFinder.FileExtension);

				// Dismissing the dialog resets the UI and disposes the client but returns true, so
				// the caller does not report an unknown URL.
				if(SaveFileDlg.ShowDialog() != DialogResult.OK)
				{
					ChangeBtn.Image = MovieSaver.Properties.Resources.BtnChangeN;
					ChangeBtn.Update();
					FileInfoName.Text = "";
					FileInfoName.Update();
					FileInfoStatus.Text = "";
					FileInfoStatus.Update();
					wcVideoClient.Dispose();
					return true;
				}

				bool bresult = false;
				try
				{
					// A null or empty URL makes the Uri constructor throw into the catch below.
                    System.Uri videoUri = new System.Uri(flvFinder.sFLVVideoUrl);

                    // The flag is set before the button image changes, so the hover handlers
                    // already treat ChangeBtn as Cancel.
                    this.bDownloadingVideo = true;

					ChangeBtn.Image = MovieSaver.Properties.Resources.BtnCancelN;
					ChangeBtn.Update();

					// DownloadFileAsync returns at once; the path is kept for deletion if the user
					// cancels later.
					wcVideoClient.DownloadFileAsync(videoUri, SaveFileDlg.FileName);
					this.sDownloadFilePath = SaveFileDlg.FileName;
					bresult = true;
				}
				catch
				{
					// A failed start clears the labels and the download state and returns false,
					// so the caller shows the unknown-URL status.
					FileInfoName.Text = "";
					FileInfoName.Update();
					FileInfoStatus.Text = "";
					FileInfoStatus.Update();
                    this.bDownloadingVideo = false;
                    this.sDownloadFilePath = null;
					wcVideoClient.Dispose();
					bresult = false; //Some unknown Error Ocurred
				}
				return(bresult);
			}

			private void DownloadProgressCallback(object sender, DownloadProgressChangedEventArgs e)
			{
				DownloadProgressBar.Value = e.ProgressPercentage;

				// Converts bytes to mebibytes; for example, 5,242,880 bytes shows as 5.00 MB.
				double dBytes = e.TotalBytesToReceive / 1024d / 1024d;
				string sSize = String.Format("{0:F2}", dBytes);
				FileInfoStatus.Text = resources.GetString("TXT_MR_SIZE")+": "+sSize+ " MB";
				FileInfoStatus.Update();
			}

			/// <summary>
			/// Runs for success, error and cancel alike. It resets the button, progress and labels
			/// and disposes the client; only a user cancel deletes the file.
			/// </summary>
			private void DownloadFileCompletedCallback(object sender, AsyncCompletedEventArgs e)
			{
                this.bDownloadingVideo = false;
				ChangeBtn.Image = MovieSaver.Properties.Resources.BtnChangeN;
				ChangeBtn.Update();

				DownloadProgressBar.Value = 0;
				FileInfoName.Text = "";
				FileInfoName.Update();
				FileInfoStatus.Text = "";
				FileInfoStatus.Update();

				wcVideoClient.Dispose();
				
                if(this.bCanceled == true)
                {
                    this.bCanceled = false;
                    File.Delete(this.sDownloadFilePath);
                }
			}

		private void InputURL_DragEnter(object sender, DragEventArgs de)
		{
			bool bFileDrop = de.Data.GetDataPresent(DataFormats.StringFormat);

			if(bFileDrop == true)
			{
				bool bReplaceStatus = de.Data.GetDataPresent(DataFormats.StringFormat);

				if(bReplaceStatus == true)
				{
					string val = (string)de.Data.GetData(DataFormats.StringFormat);
					if(val.Contains("http://") == true || val.Contains("https://") == true)
					{
						de.Effect = DragDropEffects.Copy;
					}
				}
			}
		}

		private void InputURL_DragDrop(object sender, DragEventArgs de)
		{
			bool bFileDrop = de.Data.GetDataPresent(DataFormats.StringFormat);

			if(bFileDrop == true)
			{
				string val = (string)de.Data.GetData(DataFormats.StringFormat);
				// The dropped text replaces the box's whole content.
				InputURL.Text = val;
				InputURL.Update();
			}
		}

		private void InputURL_MouseDown(object sender, MouseEventArgs e)
		{
			// Each mouse press in the box clears it, including a click meant only to place the
			// caret.
			this.InputURL.Text = "";
		}

		/// <summary>
		/// Starts the portal watcher, then runs the registration check before creating the finder.
		/// </summary>
		private void FormMovieSaver_Load(object sender, EventArgs e)
		{
            BackgroundWorker bgVideoSitesWatcher = new BackgroundWorker();
		    bgVideoSitesWatcher.DoWork += new DoWorkEventHandler(bgVideoSitesWatcher_DoWork);
		    bgVideoSitesWatcher.RunWorkerAsync();

            double activated = oRegSys.IsRegistered();
            DateTime today = DateTime.Now;

            // The value from IsRegistered is split into parts that are compared with today's day,
            // month and year. Any mismatch shows NagScreen modally, and a result other than OK
            // closes the form.
            if ((int)activated % 100 != today.Day ||
                ((int)(activated / 1000.0) % 100) != today.Month ||
                ((int)((activated % 1.0) * 10000.0) % 10000) - 456 != today.Year)
            {
                NagScreen nag = new NagScreen(oRegSys, this);

                // Close does not leave this method, so flvFinder is still created below.
                if (nag.ShowDialog() != DialogResult.OK)
                    Close();
            }

            // The finder exists only from here on; ChangeBtn analysis before Load would find it
            // null.
            flvFinder = new VideoSites.CFlvFinder();
            flvFinder.Init(sCompany, sProduct);
		}

        /// <summary>
        /// This worker has no completion handler; the watcher keeps its own results, which
        /// ChangeBtn_Click queries through IsPortalDownloadable.
        /// </summary>
        void bgVideoSitesWatcher_DoWork(object sender, DoWorkEventArgs e)
        {
            videoSitesWatcher.CheckVideoPortals(sCompany, sProduct);
        }

        void bgVideoSitesUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            m_dllUpdateCheck.CheckVideoSitesDLL(sCompany, sProduct);
        }

        /// <summary>
        /// components holds the ImageList, ToolTip, ContextMenuStrip and Timer created in
        /// InitializeComponent; base.Dispose disposes the child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds every control, applies the localized layout for the current UI culture, and wires
		/// all the event handlers above. The Magenta BackColor matches the TransparencyKey, so
		/// those pixels become see-through on the borderless form.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMovieSaver));
			this.BannerBox = new System.Windows.Forms.PictureBox();
			this.CloseBtn = new System.Windows.Forms.PictureBox();
			this.LineOpen = new System.Windows.Forms.PictureBox();
			this.LineChange = new System.Windows.Forms.PictureBox();
			this.ChangeBtn = new System.Windows.Forms.PictureBox();
			this.OpenFileDlg = new System.Windows.Forms.OpenFileDialog();
			this.FileTreeImages = new System.Windows.Forms.ImageList(this.components);
			this.Title = new System.Windows.Forms.Label();
			this.OpenLabel = new System.Windows.Forms.Label();
			this.FourCCLabel = new System.Windows.Forms.Label();
			this.MinimizeBtn = new System.Windows.Forms.PictureBox();
			this.ToolTips = new System.Windows.Forms.ToolTip(this.components);
			this.MenuBtn = new System.Windows.Forms.PictureBox();
			this.FormMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.youTubeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.vidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clipFishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.myVideoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.videUToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.iFILMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dailymotionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bliptvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sevenloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.metacafeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mySpaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.yahooToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.veohToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.FormMenuLanguage = new System.Windows.Forms.ToolStripMenuItem();
			this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.germanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.netherlandsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.frenchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.InputURL = new System.Windows.Forms.TextBox();
			this.DownloadProgressBar = new System.Windows.Forms.ProgressBar();
			this.ProgressLabel = new System.Windows.Forms.Label();
			this.LineProg = new System.Windows.Forms.PictureBox();
			this.FileInfoName = new System.Windows.Forms.Label();
			this.FileInfoStatus = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.BackWorker = new System.ComponentModel.BackgroundWorker();
			this.BannerTimer = new System.Windows.Forms.Timer(this.components);
			this.BackUpdate = new System.ComponentModel.BackgroundWorker();
			this.SaveFileDlg = new System.Windows.Forms.SaveFileDialog();
			this.BackDownloader = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.BannerBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CloseBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LineOpen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LineChange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChangeBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MinimizeBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MenuBtn)).BeginInit();
			this.FormMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LineProg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// BannerBox
			// 
			this.BannerBox.BackColor = System.Drawing.Color.White;
			this.BannerBox.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.BannerBox, "BannerBox");
			this.BannerBox.Name = "BannerBox";
			this.BannerBox.TabStop = false;
			this.ToolTips.SetToolTip(this.BannerBox, resources.GetString("BannerBox.ToolTip"));
			this.BannerBox.Click += new System.EventHandler(this.BannerBox_Click);
			// 
			// CloseBtn
			// 
			this.CloseBtn.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.CloseBtn, "CloseBtn");
			this.CloseBtn.Name = "CloseBtn";
			this.CloseBtn.TabStop = false;
			this.CloseBtn.MouseLeave += new System.EventHandler(this.Close_MouseOut);
			this.CloseBtn.Click += new System.EventHandler(this.Close_Click);
			this.CloseBtn.MouseEnter += new System.EventHandler(this.Close_MouseIn);
			// 
			// LineOpen
			// 
			this.LineOpen.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.LineOpen, "LineOpen");
			this.LineOpen.Name = "LineOpen";
			this.LineOpen.TabStop = false;
			// 
			// LineChange
			// 
			this.LineChange.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.LineChange, "LineChange");
			this.LineChange.Name = "LineChange";
			this.LineChange.TabStop = false;
			// 
			// ChangeBtn
			// 
			this.ChangeBtn.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.ChangeBtn, "ChangeBtn");
			this.ChangeBtn.Name = "ChangeBtn";
			this.ChangeBtn.TabStop = false;
			this.ToolTips.SetToolTip(this.ChangeBtn, resources.GetString("ChangeBtn.ToolTip"));
			this.ChangeBtn.MouseLeave += new System.EventHandler(this.ChangeBtn_MouseOut);
			this.ChangeBtn.Click += new System.EventHandler(this.ChangeBtn_Click);
			this.ChangeBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ChangeBtn_MouseDown);
			this.ChangeBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ChangeBtn_MouseUp);
			this.ChangeBtn.MouseEnter += new System.EventHandler(this.ChangeBtn_MouseIn);
			// 
			// FileTreeImages
			// 
			this.FileTreeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("FileTreeImages.ImageStream")));
			this.FileTreeImages.TransparentColor = System.Drawing.Color.Transparent;
			this.FileTreeImages.Images.SetKeyName(0, "folder.ico");
			this.FileTreeImages.Images.SetKeyName(1, "file.ico");
			this.FileTreeImages.Images.SetKeyName(2, "video.ico");
			this.FileTreeImages.Images.SetKeyName(3, "audio.ico");
			// 
			// Title
			// 
			resources.ApplyResources(this.Title, "Title");
			this.Title.BackColor = System.Drawing.Color.Transparent;
			this.Title.ForeColor = System.Drawing.Color.White;
			this.Title.Name = "Title";
			// 
			// OpenLabel
			// 
			resources.ApplyResources(this.OpenLabel, "OpenLabel");
			this.OpenLabel.BackColor = System.Drawing.Color.Transparent;
			this.OpenLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.OpenLabel.Name = "OpenLabel";
			// 
			// FourCCLabel
			// 
			resources.ApplyResources(this.FourCCLabel, "FourCCLabel");
			this.FourCCLabel.BackColor = System.Drawing.Color.Transparent;
			this.FourCCLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.FourCCLabel.Name = "FourCCLabel";
			// 
			// MinimizeBtn
			// 
			this.MinimizeBtn.BackColor = System.Drawing.Color.Transparent;
			this.MinimizeBtn.Image = MovieSaver.Properties.Resources.BtnMinN;
			resources.ApplyResources(this.MinimizeBtn, "MinimizeBtn");
			this.MinimizeBtn.Name = "MinimizeBtn";
			this.MinimizeBtn.TabStop = false;
			this.MinimizeBtn.MouseLeave += new System.EventHandler(this.MinimizeBtn_MouseOut);
			this.MinimizeBtn.Click += new System.EventHandler(this.MinimizeBtn_Click);
			this.MinimizeBtn.MouseEnter += new System.EventHandler(this.MinimizeBtn_MouseIn);
			// 
			// ToolTips
			// 
			this.ToolTips.IsBalloon = true;
			// 
			// MenuBtn
			// 
			this.MenuBtn.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.MenuBtn, "MenuBtn");
			this.MenuBtn.Name = "MenuBtn";
			this.MenuBtn.TabStop = false;
			this.ToolTips.SetToolTip(this.MenuBtn, resources.GetString("MenuBtn.ToolTip"));
			this.MenuBtn.MouseLeave += new System.EventHandler(this.MenuBtn_MouseOut);
			this.MenuBtn.Click += new System.EventHandler(this.MenuBtn_Click);
			this.MenuBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MenuBtn_MouseDown);
			this.MenuBtn.MouseEnter += new System.EventHandler(this.MenuBtn_MouseIn);
			// 
			// FormMenu
			// 
			this.FormMenu.BackColor = System.Drawing.Color.White;
			this.FormMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.youTubeToolStripMenuItem,
            this.vidToolStripMenuItem,
            this.clipFishToolStripMenuItem,
            this.myVideoToolStripMenuItem,
            this.videUToolStripMenuItem,
            this.iFILMToolStripMenuItem,
            this.dailymotionToolStripMenuItem,
            this.bliptvToolStripMenuItem,
            this.sevenloadToolStripMenuItem,
            this.metacafeToolStripMenuItem,
            this.mySpaceToolStripMenuItem,
            this.yahooToolStripMenuItem,
            this.veohToolStripMenuItem,
            this.toolStripSeparator2,
            this.FormMenuLanguage,
            this.toolStripSeparator1,
            this.aboutToolStripMenuItem});
			this.FormMenu.Name = "FormMenu";
			resources.ApplyResources(this.FormMenu, "FormMenu");
			// 
			// youTubeToolStripMenuItem
			// 
			this.youTubeToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
			this.youTubeToolStripMenuItem.Name = "youTubeToolStripMenuItem";
			resources.ApplyResources(this.youTubeToolStripMenuItem, "youTubeToolStripMenuItem");
			this.youTubeToolStripMenuItem.Click += new System.EventHandler(this.youTubeToolStripMenuItem_Click);
			// 
			// vidToolStripMenuItem
			// 
			this.vidToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
			this.vidToolStripMenuItem.Name = "vidToolStripMenuItem";
			resources.ApplyResources(this.vidToolStripMenuItem, "vidToolStripMenuItem");
			this.vidToolStripMenuItem.Click += new System.EventHandler(this.vidToolStripMenuItem_Click);
			// 
			// clipFishToolStripMenuItem
			// 
			this.clipFishToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
			this.clipFishToolStripMenuItem.Name = "clipFishToolStripMenuItem";
			resources.ApplyResources(this.clipFishToolStripMenuItem, "clipFishToolStripMenuItem");
			this.clipFishToolStripMenuItem.Click += new System.EventHandler(this.clipFishToolStripMenuItem_Click);
			// 
			// myVideoToolStripMenuItem
			// 
			this.myVideoToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
			this.myVideoToolStripMenuItem.Name = "myVideoToolStripMenuItem";
			resources.ApplyResources(this.myVideoToolStripMenuItem, "myVideoToolStripMenuItem");
			this.myVideoToolStripMenuItem.Click += new System.EventHandler(this.myVideoToolStripMenuItem_Click);
			// 
			// videUToolStripMenuItem
			// 
			this.videUToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
			this.videUToolStripMenuItem.Name = "videUToolStripMenuItem";
			resources.ApplyResources(this.videUToolStripMenuItem, "videUToolStripMenuItem");
			this.videUToolStripMenuItem.Click += new System.EventHandler(this.videUToolStripMenuItem_Click);
			// 
			// iFILMToolStripMenuItem
			// 
			this.iFILMToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
			this.iFILMToolStripMenuItem.Name = "iFILMToolStripMenuItem";
			resources.ApplyResources(this.iFILMToolStripMenuItem, "iFILMToolStripMenuItem");
			this.iFILMToolStripMenuItem.Click += new System.EventHandler(this.iFILMToolStripMenuItem_Click);
			// 
			// dailymotionToolStripMenuItem
			// 
			this.dailymotionToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
			this.dailymotionToolStripMenuItem.Name = "dailymotionToolStripMenuItem";
			resources.ApplyResources(this.dailymotionToolStripMenuItem, "dailymotionToolStripMenuItem");
			this.dailymotionToolStripMenuItem.Click += new System.EventHandler(this.dailymotionToolStripMenuItem_Click);
			// 
			// bliptvToolStripMenuItem
			// 
			this.bliptvToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
			this.bliptvToolStripMenuItem.Name = "bliptvToolStripMenuItem";
			resources.ApplyResources(this.bliptvToolStripMenuItem, "bliptvToolStripMenuItem");
			this.bliptvToolStripMenuItem.Click += new System.EventHandler(this.bliptvToolStripMenuItem_Click);
			// 
			// sevenloadToolStripMenuItem
			// 
			this.sevenloadToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
			this.sevenloadToolStripMenuItem.Name = "sevenloadToolStripMenuItem";
			resources.ApplyResources(this.sevenloadToolStripMenuItem, "sevenloadToolStripMenuItem");
			this.sevenloadToolStripMenuItem.Click += new System.EventHandler(this.sevenloadToolStripMenuItem_Click);
			// 
			// metacafeToolStripMenuItem
			// 
			this.metacafeToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
			this.metacafeToolStripMenuItem.Name = "metacafeToolStripMenuItem";
			resources.ApplyResources(this.metacafeToolStripMenuItem, "metacafeToolStripMenuItem");
			this.metacafeToolStripMenuItem.Click += new System.EventHandler(this.metacafeToolStripMenuItem_Click);
			// 
			// mySpaceToolStripMenuItem
			// 
			this.mySpaceToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
			this.mySpaceToolStripMenuItem.Name = "mySpaceToolStripMenuItem";
			resources.ApplyResources(this.mySpaceToolStripMenuItem, "mySpaceToolStripMenuItem");
			this.mySpaceToolStripMenuItem.Click += new System.EventHandler(this.mySpaceToolStripMenuItem_Click);
			// 
			// yahooToolStripMenuItem
			// 
			this.yahooToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
			this.yahooToolStripMenuItem.Name = "yahooToolStripMenuItem";
			resources.ApplyResources(this.yahooToolStripMenuItem, "yahooToolStripMenuItem");
			this.yahooToolStripMenuItem.Click += new System.EventHandler(this.yahooToolStripMenuItem_Click);
			// 
			// veohToolStripMenuItem
			// 
			this.veohToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
			this.veohToolStripMenuItem.Name = "veohToolStripMenuItem";
			resources.ApplyResources(this.veohToolStripMenuItem, "veohToolStripMenuItem");
			this.veohToolStripMenuItem.Click += new System.EventHandler(this.veohToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// FormMenuLanguage
			// 
			this.FormMenuLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.germanToolStripMenuItem,
            this.netherlandsToolStripMenuItem,
            this.frenchToolStripMenuItem});
			this.FormMenuLanguage.Name = "FormMenuLanguage";
			resources.ApplyResources(this.FormMenuLanguage, "FormMenuLanguage");
			// 
			// englishToolStripMenuItem
			// 
			this.englishToolStripMenuItem.CheckOnClick = true;
			this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
			resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
			this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
			// 
			// germanToolStripMenuItem
			// 
			this.germanToolStripMenuItem.CheckOnClick = true;
			this.germanToolStripMenuItem.Name = "germanToolStripMenuItem";
			resources.ApplyResources(this.germanToolStripMenuItem, "germanToolStripMenuItem");
			this.germanToolStripMenuItem.Click += new System.EventHandler(this.germanToolStripMenuItem_Click);
			// 
			// netherlandsToolStripMenuItem
			// 
			this.netherlandsToolStripMenuItem.Name = "netherlandsToolStripMenuItem";
			resources.ApplyResources(this.netherlandsToolStripMenuItem, "netherlandsToolStripMenuItem");
			this.netherlandsToolStripMenuItem.Click += new System.EventHandler(this.netherlandsToolStripMenuItem_Click);
			// 
			// frenchToolStripMenuItem
			// 
			this.frenchToolStripMenuItem.Name = "frenchToolStripMenuItem";
			resources.ApplyResources(this.frenchToolStripMenuItem, "frenchToolStripMenuItem");
			this.frenchToolStripMenuItem.Click += new System.EventHandler(this.frenchToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// InputURL
			// 
			this.InputURL.AllowDrop = true;
			resources.ApplyResources(this.InputURL, "InputURL");
			this.InputURL.Name = "InputURL";
			this.InputURL.TabStop = false;
			this.InputURL.DragDrop += new System.Windows.Forms.DragEventHandler(this.InputURL_DragDrop);
			this.InputURL.MouseDown += new System.Windows.Forms.MouseEventHandler(this.InputURL_MouseDown);
			this.InputURL.DragEnter += new System.Windows.Forms.DragEventHandler(this.InputURL_DragEnter);
			// 
			// DownloadProgressBar
			// 
			this.DownloadProgressBar.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.DownloadProgressBar, "DownloadProgressBar");
			this.DownloadProgressBar.Name = "DownloadProgressBar";
			// 
			// ProgressLabel
			// 
			resources.ApplyResources(this.ProgressLabel, "ProgressLabel");
			this.ProgressLabel.BackColor = System.Drawing.Color.Transparent;
			this.ProgressLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.ProgressLabel.Name = "ProgressLabel";
			// 
			// LineProg
			// 
			this.LineProg.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.LineProg, "LineProg");
			this.LineProg.Name = "LineProg";
			this.LineProg.TabStop = false;
			// 
			// FileInfoName
			// 
			this.FileInfoName.BackColor = System.Drawing.Color.Transparent;
			this.FileInfoName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			resources.ApplyResources(this.FileInfoName, "FileInfoName");
			this.FileInfoName.Name = "FileInfoName";
			// 
			// FileInfoStatus
			// 
			this.FileInfoStatus.BackColor = System.Drawing.Color.Transparent;
			this.FileInfoStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			resources.ApplyResources(this.FileInfoStatus, "FileInfoStatus");
			this.FileInfoStatus.Name = "FileInfoStatus";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = MovieSaver.Properties.Resources.film;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox2.Image = MovieSaver.Properties.Resources.clock;
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// BackWorker
			// 
			this.BackWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackWorker_DoWork);
			this.BackWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackWorker_RunWorkerCompleted);
			// 
			// BannerTimer
			// 
			this.BannerTimer.Interval = 1000;
			this.BannerTimer.Tick += new System.EventHandler(this.BannerTimer_Tick);
			// 
			// BackUpdate
			// 
			this.BackUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackUpdate_DoWork);
			this.BackUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackUpdate_RunWorkerCompleted);
			// 
			// BackDownloader
			// 
			this.BackDownloader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackDownloader_DoWork);
			this.BackDownloader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackDownloader_RunWorkerCompleted);
			// 
			// FormMovieSaver
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Magenta;
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.InputURL);
			this.Controls.Add(this.FileInfoStatus);
			this.Controls.Add(this.FileInfoName);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.MenuBtn);
			this.Controls.Add(this.ProgressLabel);
			this.Controls.Add(this.MinimizeBtn);
			this.Controls.Add(this.Title);
			this.Controls.Add(this.OpenLabel);
			this.Controls.Add(this.LineOpen);
			this.Controls.Add(this.ChangeBtn);
			this.Controls.Add(this.CloseBtn);
			this.Controls.Add(this.FourCCLabel);
			this.Controls.Add(this.BannerBox);
			this.Controls.Add(this.DownloadProgressBar);
			this.Controls.Add(this.LineChange);
			this.Controls.Add(this.LineProg);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.Name = "FormMovieSaver";
			this.TransparencyKey = System.Drawing.Color.Magenta;
			this.Load += new System.EventHandler(this.FormMovieSaver_Load);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form_MouseUp);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
			((System.ComponentModel.ISupportInitialize)(this.BannerBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CloseBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LineOpen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LineChange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChangeBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MinimizeBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MenuBtn)).EndInit();
			this.FormMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.LineProg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
    }
}
