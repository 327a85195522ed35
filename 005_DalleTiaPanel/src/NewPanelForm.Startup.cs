/*
 * Sets up the panel window. The constructor starts a pipe listener whose commands run on the UI
 * thread, and it adds help and about items to the system menu. Load reads saved settings from the
 * current user's registry, checks which optional modules are installed to decide which menus show,
 * applies each setting and keeps the window on a screen. Shown starts a background news check and,
 * where the taskbar supports it, builds jump-list tasks and thumbnail buttons and runs the action
 * named on the command line. WndProc handles the clipboard-viewer chain and system-menu clicks,
 * and closing writes the settings back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DalleTia.Controls;
using DalleTia.Interfaces;
using DalleTia.Panel.Properties;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Taskbar;

namespace DalleTia.Panel
{
	public partial class NewPanelForm : Form
	{
		//Current status
		private String m_curPair                              = "English to Japanese";
		/// <summary>
		/// Stays empty until LoadPref reads a saved style; Load applies it through SetTransStyle.
		/// </summary>
		private String m_curStyle                             = "";
		/// <summary>
		/// Speech language for watching, saved under the Pref key together with the pair and the
		/// style.
		/// </summary>
		private String m_watchSpeechLang                      = "English";
		private   bool m_showTransIcon                  = true;
		private bool m_checkNews = true;
		/// <summary>
		/// Next window in the clipboard viewer chain; WndProc forwards clipboard notices to it, and
		/// zero means there is no window to forward to.
		/// </summary>
		private IntPtr m_nextClipboardViewer = IntPtr.Zero;
		/// <summary>
		/// MinimizeWindow clears this before it minimizes the form.
		/// </summary>
		private bool                  showTransIconActive = true;

		//For News.
		private string m_newsURL = "http://news.example/rss/news.html";

		//起動競合防止用
		private int c_launchIntervalMilliseconds = 1000;
		/// <summary>
		/// DateTime.MinValue means no launch of that tool has been recorded yet.
		/// </summary>
		private DateTime m_openingRSSTrans     = DateTime.MinValue;
		private DateTime m_openingSearchTrans  = DateTime.MinValue;
		private DateTime m_openingIppatsu      = DateTime.MinValue;
		private DateTime m_openingTranslate    = DateTime.MinValue;
		private DateTime m_openingLookup       = DateTime.MinValue;
		private DateTime m_openingNavi         = DateTime.MinValue;

		public NewPanelForm()
		{
			InitializeComponent();
			// The pipe thread calls this action off the UI thread, so Invoke runs
			// ExtCommandHandler on the form's thread and blocks the pipe thread until the handler
			// returns.
			Action<string> action = cmd => this.Invoke(new ExternalCommandHandler(ExtCommandHandler), cmd);
			var pipeCommunicator = new PipeCommunications(action);
			// Launch Listening Pipe thread
			pipeCommunicator.CreateListenPipeThread();

			// Reading Handle forces the window handle to be created here in the constructor;
			// passing false returns the window's own copy of the system menu to edit, instead of
			// resetting it.
			IntPtr hMenu = GetSystemMenu(this.Handle, false);

			// 区切り線挿入
			MENUITEMINFO mii = new MENUITEMINFO();
			// cbSize must hold the structure's marshaled size, or InsertMenuItem rejects the
			// structure.
			mii.cbSize = (uint)Marshal.SizeOf(mii);
			mii.fMask  = MIIM_FTYPE;
			mii.fType  = MFT_SEPARATOR;
			// The true argument makes 5 a position in the menu rather than a command id.
			InsertMenuItem(hMenu, 5, true, ref mii);

			// バージョン情報挿入
			MENUITEMINFO mv = new MENUITEMINFO();
			mv.cbSize    = (uint)Marshal.SizeOf(mv);
			mv.fMask     = MIIM_STRING | MIIM_ID;
			// WndProc matches this id on WM_SYSCOMMAND to open the about dialog.
			mv.wID       = MENU_ABOUTVERSION;
			mv.dwTypeData = "バージョン情報";
			InsertMenuItem(hMenu, 6, true, ref mv);

			// 区切り線挿入
			MENUITEMINFO mii2 = new MENUITEMINFO();
			mii2.cbSize = (uint)Marshal.SizeOf(mii2);
			mii2.fMask  = MIIM_FTYPE;
			mii2.fType  = MFT_SEPARATOR;
			InsertMenuItem(hMenu, 5, true, ref mii2);

			// ヘルプ挿入
			MENUITEMINFO mv2 = new MENUITEMINFO();
			mv2.cbSize     = (uint)Marshal.SizeOf(mv2);
			mv2.fMask      = MIIM_STRING | MIIM_ID;
			mv2.wID        = MENU_HELP;
			mv2.dwTypeData = "ヘルプ";
			// Also goes in at position 6, ahead of About, so the final order is separator, Help,
			// separator, About. The command ids are what the system-command handler must
			// match.
			InsertMenuItem(hMenu, 6, true, ref mv2);
		}

		private void MinimizeWindow()
		{
			this.showTransIconActive = false;
			this.WindowState = FormWindowState.Minimized;
		}

		private void ShowLabel(object sender, EventArgs e)
		{
		}

		private void ClearLabel(object sender, EventArgs e)
		{
		}

		private void PanelForm_Load(object sender, EventArgs e)
		{
			OperatingSystem osVer = Environment.OSVersion;
			// True only on NT 5.1, which is Windows XP.
			m_runningXP = ((osVer.Platform == PlatformID.Win32NT)
				&& (osVer.Version.Major == 5)
				&& (osVer.Version.Minor == 1));

			//A workaround for "PUBDIC-8342"
			// see also: https://connect.microsoft.com/VisualStudio/feedback/details/633290/panel-mouseclick-and-mousedoubleclick-gets-event-23-click-followed-by-double-click
			this.SetStyle(ControlStyles.StandardDoubleClick, false);

			// These COM helpers are created first because LoadPref's later steps and
			// CheckComponent query module installation through m_moduleInfo.
			m_helper = new LVXHELPERLib.XlateHelperClass();
			m_moduleInfo = new ModuleInfo(m_helper);
			m_selsniff = new SELECTIONSNIFFERLib.SelectionSnifferClass();
			m_DBLHelper = new DBLHELPERLib.DictionaryLookupHelperClass();

			m_TouchLib = null;
			panelTimer.Interval = 500;

			m_filterLPairClass = new FILTERLANGUAGESLib.FilterLanguagePairClass();
			// The language picked here is only a default that a saved pair from LoadPref replaces;
			// for example, ["Japanese","English"] yields "English to Japanese".
			Array LPList = (Array)m_filterLPairClass.GetFilteringLanguages();
			if (LPList != null)
			{
				string firstLang = (string)LPList.GetValue(0);
				int index = 1;
				// Skips leading "Japanese" entries so the default pair starts from another
				// language; when every entry is "Japanese", the default pair stays as it was.
				while (firstLang == "Japanese")
				{
					if (LPList.Length > index)
					{
						firstLang = (string)LPList.GetValue(index);
						index++;
					}
					else
					{
						break;
					}
				}
				if (firstLang != "Japanese") m_curPair = firstLang + " to Japanese";
			}

			// Settings load before anything applies them, and CheckComponent runs next so that a
			// saved speech watch command or touch watch method whose module is missing is replaced
			// before SetWatchCommand and SetWatchMethod use it.
			LoadPref();
			SetupPairMenu();
			CheckComponent();
			SetLanguagePair(m_curPair, true);
			SetTransStyle(m_curStyle, true);
			SetTopMostMode(m_topMostMode);
			SetShowTransIcon(m_showTransIcon);
			SetupLicenceMenu();
			SetupDicLinkage();
			SetResident(m_resident);
			SetWatchMethod(m_watchMethod, true);
			SetWatchCommand(m_watchCommand, true);
			SetWatchKey(m_watchShiftKey, m_watchCtrlKey, m_watchAltKey);
			// LoadPref forces m_watch to false, so watching starts off on every launch.
			SetWatch(m_watch);
			// ResizePanel runs before positioning, so the clamp that follows uses the panel's
			// final size.
			ResizePanel();

			//Panelの場合は、ここのデフォルト位置に常に戻す
			AdjustFormPosition(this, ADJUSTSCRPOS.AREA);
			m_strTaPath = GetTAPath();

			// Subscribed after the first SetLanguagePair, so each registry change the watcher
			// reports applies the current pair again with force set.
			styleNameWatcher.RegistryChanged += this.styleNameWatcher_RegistryChanged;
			styleNameWatcher.Start(this);
		}

		private void PanelForm_Shown(object sender, EventArgs e)
		{
			// m_checkNews comes from the registry and defaults to true; the check runs on a
			// background thread, so it does not hold up Shown or keep the process alive at exit.
			if (m_checkNews)
			{
				Thread threadNews = new Thread(new ThreadStart(CheckNewsUpdatedTask));
				threadNews.IsBackground = true;
				threadNews.Start();
			}

			//We can use taskbar features.
			if (TaskbarManager.IsPlatformSupported)
			{
				windowsTaskbar = TaskbarManager.Instance;

				//For jumplist
				string[] args = Environment.GetCommandLineArgs();
				// GetCommandLineArgs puts the executable path in args[0]; each task starts that
				// path again with one argument, and the new process dispatches that argument
				// further down in this method.
				if (args.Length > 0)
				{
					string appPath = args[0];
					jumpList = JumpList.CreateJumpList();
					jumpList.AddUserTasks(new JumpListLink(appPath, "選択翻訳") { Arguments = argsSelTrans });
					jumpList.AddUserTasks(new JumpListLink(appPath, "選択辞書引き") { Arguments = argsSelLookup });
					jumpList.AddUserTasks(new JumpListSeparator());
					jumpList.AddUserTasks(new JumpListLink(appPath, "翻訳する") { Arguments = argsTA });
					jumpList.AddUserTasks(new JumpListLink(appPath, "辞書引き") { Arguments = argsDB });
					if (m_installReadiris)
					{
						// The OCR task uses argsOCR as both its title and its argument, and it is
						// added only when that module is installed.
						jumpList.AddUserTasks(new JumpListLink(appPath, argsOCR) { Arguments = argsOCR });
					}
					// Refresh commits the added tasks to the taskbar.
					jumpList.Refresh();
				}

				// Add the thumbnail toolbar buttons.
				{
					// GetHicon turns these two bitmap resources into icon handles because the
					// button takes an Icon; the other buttons use icon resources directly.
					var hIcon = Resources.SelTransIcon.GetHicon();
					var bmpIcon = System.Drawing.Icon.FromHandle(hIcon);
					this.thumbSelTrans = new ThumbnailToolbarButton(bmpIcon, "選択翻訳");
					this.thumbSelTrans.Enabled = true;
					this.thumbSelTrans.Click += new EventHandler<ThumbnailButtonClickedEventArgs>(thumbSelTrans_Click);
				}
				{
					var hIcon = Resources.SelDic.GetHicon();
					var bmpIcon = System.Drawing.Icon.FromHandle(hIcon);
					this.thumbSelLookup = new ThumbnailToolbarButton(bmpIcon, "選択辞書引き");
					this.thumbSelLookup.Enabled = true;
					this.thumbSelLookup.Click += new EventHandler<ThumbnailButtonClickedEventArgs>(thumbSelLookup_Click);
				}
				{
					this.thumbTA = new ThumbnailToolbarButton(Resources.Icon7_TranslationAssistant, "翻訳する");
					this.thumbTA.Enabled = true;
					this.thumbTA.Click += new EventHandler<ThumbnailButtonClickedEventArgs>(thumbTA_Click);
				}
				{
					this.thumbLookup = new ThumbnailToolbarButton(Resources.Icon7_Lookup, "辞書引き");
					this.thumbLookup.Enabled = true;
					this.thumbLookup.Click += new EventHandler<ThumbnailButtonClickedEventArgs>(thumbLookup_Click);
				}
				if (this.m_installReadiris)
				{
					this.thumbOCR = new ThumbnailToolbarButton(Resources.Icon7_OCR, argsOCR);
					this.thumbOCR.Enabled = true;
					this.thumbOCR.Click += new EventHandler<ThumbnailButtonClickedEventArgs>(thumbOCR_Click);

					// All buttons go to this window's thumbnail toolbar in one AddButtons call, in
					// the order listed.
					windowsTaskbar.ThumbnailToolbars.AddButtons(this.Handle, thumbSelTrans, thumbSelLookup, thumbTA, thumbLookup, thumbOCR);
				}
				else
				{
					windowsTaskbar.ThumbnailToolbars.AddButtons(this.Handle, thumbSelTrans, thumbSelLookup, thumbTA, thumbLookup);
				}

				// Action According to command line arguments
				if (args.Length > 1 )
				{
					// Only args[1] is checked, and only when the taskbar is supported; the
					// handlers get null for sender and args, so GetSnifferText receives a null
					// sender on this path.
					if (args[1] == argsSelTrans) thumbSelTrans_Click(null, null);
					else if (args[1] == argsSelLookup) thumbSelLookup_Click(null, null);
					else if (args[1] == argsTA) thumbTA_Click(null, null);
					else if (args[1] == argsDB) thumbLookup_Click(null, null);
					else if (args[1] == argsOCR && this.m_installReadiris) thumbOCR_Click(null, null);
				}
			}
		}

		void thumbSelTrans_Click(object sender, ThumbnailButtonClickedEventArgs e)
		{
			string szText;
			// If the selection sniffer yields text, that text is translated directly; otherwise
			// TranslateCommand handles the request.
			if (this.GetSnifferText(sender, out szText) == true)
			{
				this.TranslateTextCommand(szText);
			}
			else
			{
				this.TranslateCommand();
			}
		}

		void thumbSelLookup_Click(object sender, ThumbnailButtonClickedEventArgs e)
		{
			string szText;
			if (this.GetSnifferText(sender, out szText) == true)
			{
				// Same fallback as selection translate, but for dictionary lookup.
				this.LookupTextCommand(szText);
			}
			else
			{
				this.LookupCommand();
			}
		}

		void thumbTA_Click(object sender, ThumbnailButtonClickedEventArgs e)
		{
			ExecTranslationAssistant();
		}

		void thumbLookup_Click(object sender, ThumbnailButtonClickedEventArgs e)
		{
			// CheckComponent sets tool_Lookup2 to true when either the multi-dictionary browser or
			// the CxJ browser is installed.
			if (tool_Lookup2)
			{
				ExecQDBrowser();
			}
			else
			{
				ExecKenDictionaryBrowser();
			}
		}

		void thumbOCR_Click(object sender, ThumbnailButtonClickedEventArgs e)
		{
			m_moduleInfo.Readiris(null);
		}

		private void styleNameWatcher_RegistryChanged(object sender, EventArgs e)
		{
			SetLanguagePair(m_curPair, true);
		}

		private void LoadPref()
		{
			// Each key is optional, and a missing key leaves the defaults. GetValue receives the
			// current field values as defaults, so a missing entry leaves its field unchanged.
			RegistryKey regPos = Registry.CurrentUser.OpenSubKey(@"Software\DalleTia_Corp\KoryaV16\Panel\Pos");
			if (regPos != null)
			{
				// The restored position is then clamped to its screen's working area by
				// AdjustFormPosition in Load.
				Location = new Point((int)regPos.GetValue(c_regPosLeftEntry, this.Left),
									 (int)regPos.GetValue(c_regPosTopEntry, this.Top));

				regPos.Close();
			}

			RegistryKey regPref = Registry.CurrentUser.OpenSubKey(@"Software\DalleTia_Corp\KoryaV16\Panel\Pref");
			if (regPref != null)
			{
				// Must be Supported
				m_curPair = (string)regPref.GetValue(c_regPrefPairEntry, m_curPair);

				// Must be Supported
				m_curStyle = (string)regPref.GetValue(c_regPrefStyleEntry, m_curStyle);
				m_watchSpeechLang = (string)regPref.GetValue(
					c_regPrefWatchSpeechLanguageEntry, m_watchSpeechLang);

				regPref.Close();
			}

			RegistryKey regEnv = Registry.CurrentUser.OpenSubKey(@"Software\DalleTia_Corp\KoryaV16\Panel\Env");
			if (regEnv != null)
			{
				// The (int) casts expect DWORD entries, which is the kind FormClosing writes;
				// flags are stored as 0 or 1, and any nonzero value reads as true.
				int regInt;

				// Must be supported
				regInt = (int)regEnv.GetValue(c_regEnvTopMostModeEntry, (m_topMostMode ? 1 : 0));
				m_topMostMode = (regInt == 0) ? false : true;

				regInt = (int)regEnv.GetValue(c_regEnvShowTransIcon, (m_showTransIcon ? 1 : 0));
				m_showTransIcon = (regInt == 0) ? false : true;

				// m_showIcon is read as a raw integer, not converted to a flag.
				m_showIcon = (int)regEnv.GetValue(c_regEnvShowSmallIcon, this.m_showIcon);

				regInt = (int)regEnv.GetValue(c_regEnvResidentEntry, m_resident ? 1 : 0);
				m_resident = (regInt == 0) ? false : true;

				regInt = (int)regEnv.GetValue(c_regEnvCheckNewsEntry, m_checkNews ? 1 : 0);
				m_checkNews = (regInt == 0) ? false : true;

				// m_watch is not read from the registry; it is set to false on each launch.
				m_watch = false;
				// Watch method and command are stored as enum integers, and CheckComponent may
				// still replace them.
				m_watchMethod =
					(WATCHMETHOD)regEnv.GetValue(c_regEnvWatchMethodEntry, (int)m_watchMethod);
				m_watchCommand =
					(WATCHCOMMAND)regEnv.GetValue(c_regEnvWatchCommandEntry, (int)m_watchCommand);
				regInt = (int)regEnv.GetValue(c_regEnvWatchShiftKeyEntry, m_watchShiftKey ? 1 : 0);
				m_watchShiftKey = (regInt == 0) ? false : true;
				regInt = (int)regEnv.GetValue(c_regEnvWatchCtrlKeyEntry, m_watchCtrlKey ? 1 : 0);
				m_watchCtrlKey = (regInt == 0) ? false : true;
				regInt = (int)regEnv.GetValue(c_regEnvWatchAltKeyEntry, m_watchAltKey ? 1 : 0);
				m_watchAltKey = (regInt == 0) ? false : true;

				regEnv.Close();
			}
		}

		/// <summary>
		/// Saves everything LoadPref reads, in the same keys and kinds, and leaves the clipboard
		/// chain.
		/// </summary>
		private void PanelForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			SetCBViewer(false);
			// Hides the notification-area icon before the form goes away.
			niPanel.Visible = false;

			RegistryKey regPos = Registry.CurrentUser.CreateSubKey(c_regAppSubKey + c_regPosSubKey);
			// Position is saved only in the Normal state, so minimized or maximized bounds never
			// overwrite the last normal position.
			if (WindowState == FormWindowState.Normal)
			{
				regPos.SetValue(c_regPosLeftEntry, Left, RegistryValueKind.DWord);
				regPos.SetValue(c_regPosTopEntry, Top, RegistryValueKind.DWord);
			}
			regPos.Close();

			RegistryKey regPref = Registry.CurrentUser.CreateSubKey(c_regAppSubKey + c_regPrefSubKey);
			// These three values are written as strings with no value kind, matching the string
			// casts in LoadPref.
			regPref.SetValue(c_regPrefPairEntry, m_curPair);
			regPref.SetValue(c_regPrefStyleEntry, m_curStyle);
			regPref.SetValue(c_regPrefWatchSpeechLanguageEntry, m_watchSpeechLang);
			regPref.Close();

			RegistryKey regEnv = Registry.CurrentUser.CreateSubKey(c_regAppSubKey + c_regEnvSubKey);
			regEnv.SetValue(c_regEnvTopMostModeEntry, m_topMostMode ? 1 : 0, RegistryValueKind.DWord);
			regEnv.SetValue(c_regEnvShowTransIcon, m_showTransIcon ? 1 : 0, RegistryValueKind.DWord);
			regEnv.SetValue(c_regEnvShowSmallIcon, m_showIcon, RegistryValueKind.DWord);
			regEnv.SetValue(c_regEnvResidentEntry, m_resident ? 1 : 0, RegistryValueKind.DWord);
			regEnv.SetValue(c_regEnvCheckNewsEntry, m_checkNews ? 1 : 0, RegistryValueKind.DWord);
			regEnv.SetValue(c_regEnvWatchMethodEntry, (int)m_watchMethod, RegistryValueKind.DWord);
			regEnv.SetValue(c_regEnvWatchCommandEntry, (int)m_watchCommand, RegistryValueKind.DWord);
			regEnv.SetValue(c_regEnvWatchShiftKeyEntry, m_watchShiftKey ? 1 : 0, RegistryValueKind.DWord);
			regEnv.SetValue(c_regEnvWatchCtrlKeyEntry, m_watchCtrlKey ? 1 : 0, RegistryValueKind.DWord);
			regEnv.SetValue(c_regEnvWatchAltKeyEntry, m_watchAltKey ? 1 : 0, RegistryValueKind.DWord);
			regEnv.Close();
		}

		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case WM_DRAWCLIPBOARD:
					// m_SetClipboardViewer only decides whether this window reacts to the
					// clipboard text; the notice is forwarded to the next viewer either way.
					if (m_SetClipboardViewer && Clipboard.ContainsText())
					{
						WatchByCBViewer(Clipboard.GetText());
					}
					// Forwarding each WM_DRAWCLIPBOARD lets the windows later in the chain keep
					// getting clipboard updates.
					if (m_nextClipboardViewer != IntPtr.Zero)
					{
						SendMessage(m_nextClipboardViewer, m.Msg, m.WParam, m.LParam);
					}
					break;

				case WM_CHANGECBCHAIN:
					// The viewer leaving is the next one: link to the one after it; otherwise pass
					// the notice on down the chain.
					if (m.WParam == m_nextClipboardViewer)
					{
						m_nextClipboardViewer = m.LParam;
					}
					else if (m_nextClipboardViewer != IntPtr.Zero)
					{
						SendMessage(m_nextClipboardViewer, m.Msg, m.WParam, m.LParam);
					}
					break;

				case WM_SYSCOMMAND:
					// The items the constructor put in the system menu, help and about.
					if (m.WParam == (IntPtr)MENU_HELP)
					{
						ShowHelp_Click(this, EventArgs.Empty);
						// Returning skips base.WndProc, so default handling never sees these ids;
						// other system commands such as minimize and close fall through to it.
						return;
					}
					if (m.WParam == (IntPtr)MENU_ABOUTVERSION)
					{
						About_Click(this, EventArgs.Empty);
						return;
					}
					break;
			}
			// All other messages, and the clipboard messages after they are handled, go to the
			// default handler.
			base.WndProc(ref m);
		}

		#region Control Position
		/// <summary>
		/// Moves a form so its bounds lie inside a screen's working area. The mode picks the
		/// primary screen, the screen under the top-left corner, or the screen holding most of the
		/// form. The bottom and right edges are pulled back first, then the top and left, so a form
		/// larger than the working area lines up with its top-left corner. Example: working-area
		/// bottom 1040, Y 900, height 200 gives a bottom of 1100, so Y becomes 840.
		/// </summary>
		public void AdjustFormPosition(Form f, ADJUSTSCRPOS mode)
		{
			Rectangle rect = f.Bounds;
			Screen scr = null;

			switch(mode)
			{
				case ADJUSTSCRPOS.PRIMARY:
				{
					scr = Screen.PrimaryScreen;
					break;
				}
				case ADJUSTSCRPOS.ORIGIN:
				{
					scr = Screen.FromPoint(rect.Location);
					break;
				}	
				case ADJUSTSCRPOS.AREA:
				{
					scr = Screen.FromRectangle(rect);
					break;
				}				
			}

			if (scr != null)
			{
				if (rect.Bottom > scr.WorkingArea.Bottom)
					rect.Y = rect.Y - (rect.Bottom - scr.WorkingArea.Bottom);	
				if (rect.Right > scr.WorkingArea.Right)
					rect.X = rect.X - (rect.Right - scr.WorkingArea.Right);
				if (rect.Top < scr.WorkingArea.Top)
					rect.Y = rect.Y + (scr.WorkingArea.Top - rect.Top);
				if (rect.Left < scr.WorkingArea.Left)
					rect.X = rect.X + (scr.WorkingArea.Left - rect.Left);
			}

			// Bounds are reassigned even when no edge moved or no screen matched the mode.
			f.Bounds = rect;		
		}
		#endregion

		#region Menu Setup
		/// <summary>
		/// Asks m_moduleInfo about each optional module, shows or hides its menu items, and
		/// downgrades settings that need a missing module, then calls ResizePanel.
		/// </summary>
		private void CheckComponent()
		{
			m_installSpeech = m_moduleInfo.IsInstalledSpeech();
			btSpeech.Visible = m_installSpeech;
			sepSpeech.Visible = m_installSpeech;
			if (m_installSpeech)
			{
				SetupSpeechMenu();
			}
			else
			{
				// Without speech installed, a saved speech watch command falls back to translate.
				if (m_watchCommand == WATCHCOMMAND.SPEECH)
				{
					m_watchCommand = WATCHCOMMAND.TRANSLATE;
				}
			}

			m_installMultiDB = m_moduleInfo.IsInstalledMultiDB();
			miTool_MultiDictionaryBrowser.Visible = m_installMultiDB;
			m_installCxJDB = m_moduleInfo.IsInstalledCxJ();
			miTool_CxJDictionaryBrowser.Visible = m_installCxJDB;
			// showQDMenu ends up true when either the multi-dictionary browser or the CxJ browser
			// is installed.
			bool showQDMenu = m_installMultiDB;
			if(!m_installMultiDB && m_installCxJDB)
			{
				showQDMenu = true;
			}

			m_installKenDic = m_moduleInfo.IsInstalledKenDic();
			// [MultiDBあり KenDicなし][MultiDBあり KenDicあり]
			// [MultiDBなし KenDicあり]の時に立上げ
			// [MultiDBなし KenDicなし]では立上げない、
			if ((m_installMultiDB && m_installKenDic) ||  !m_installKenDic)
			{
				miTool_KenDictionaryBrowser2.Visible = m_installKenDic;
			}
			if (!m_installKenDic)
			{
				// Items for browsers that are not installed also get their text emptied.
				miTool_KenDictionaryBrowser2.Text = "";
			}
			if(!m_installMultiDB)
			{
				this.miTool_MultiDictionaryBrowser.Text = "";
			}
			if(!m_installCxJDB)
			{
				this.miTool_CxJDictionaryBrowser.Text = "";
			}

			tool_Lookup2 = showQDMenu;

			tool_Interpreter.Visible = m_installKenDic;
			toolStripSeparator4.Visible = m_installKenDic;
			miTool_EnglishMail.Visible = m_installKenDic;
			miTool_EnglishGrammer.Visible = m_installKenDic;

			m_installDB = m_moduleInfo.IsInstalledDB();
			miTool_DictionaryBrowser.Visible = m_installDB;

			m_installHotTrans = m_moduleInfo.IsInstalledHotTrans();
			tool_HotTrans.Visible = m_installHotTrans;

			m_installSearchTrans = m_moduleInfo.IsInstalledSearchTrans();
			tool_SearchTrans.Visible = m_installSearchTrans;

			m_installLVED = m_moduleInfo.IsInstalledLVDictionary();
			miTool_LVED.Visible = m_installLVED;
			toolStripLVDic1.Visible = m_installLVED;
			// The touch entry defaults to -1, so touch stays available unless the entry is exactly
			// 0.
			int regDetect = (int)Registry.GetValue(c_regProductInfoKey, c_regUseTouchEntry, -1);
			m_useTouch = !(regDetect == 0);
				
			miWatch_Touch.Visible = m_useTouch;
			// Like speech above, a saved touch watch method without touch support falls back to
			// clipboard watching.
			if (!m_useTouch && m_watchMethod == WATCHMETHOD.TOUCH)
			{
				m_watchMethod = WATCHMETHOD.CLIPBOARD;
			}

			m_installReadiris = m_moduleInfo.IsInstalledReadiris();
			// m_needRecalcLayout is raised only when the OCR item's visibility actually changes.
			if (miOCR.Visible != m_installReadiris)
			{
				miOCR.Visible = m_installReadiris;
				m_needRecalcLayout = true;
			}
			ResizePanel();
		}

		/// <summary>
		/// Rebuilds speech visibility and its menu only when the install state differs or
		/// forceUpdate is set; it returns true in every case.
		/// </summary>
		private bool SetShowSpeech(bool installSpeech, bool forceUpdate)
		{
			if( m_installSpeech != installSpeech || forceUpdate )
			{
			    m_installSpeech = installSpeech;
			    btSpeech.Visible = m_installSpeech;
			    m_needRecalcLayout = true;

			    if( m_installSpeech ) SetupSpeechMenu();
			}

			return true;
		}

		private void SetupSpeechMenu()
		{
			// Clearing first keeps repeated calls from adding duplicate items.
			btSpeech.DropDownItems.Clear();

			// Creates the filter object when Load has not done so yet.
			if (m_filterLPairClass == null)
			{
				m_filterLPairClass = new FILTERLANGUAGESLib.FilterLanguagePairClass();
			}
			Array LanguageList = (Array)m_filterLPairClass.GetFilteringLanguages();
			// Adds one speech-language item per filtering language, in the order the array returns
			// them.
			foreach (string item in LanguageList)
			{
				AddSpeechLangMenu(item);
			}
		}
		#endregion
	}
}
