/*
 * Holds the shared data of the panel form's partial class, along with its single text command
 * dispatcher. Registry key and value names, command words, guide page file names, COM tool
 * indices, virtual-key codes and window message numbers are kept as constants. P/Invoke
 * declarations reach user32 and kernel32 for the clipboard viewer chain, the system menu, key
 * state and window lookup. Fields record which optional components are installed, the watch
 * settings, the last touch lookup, and the taskbar jump list and thumbnail buttons.
 * ExtCommandHandler turns one short argument string into at most one action, and falls back to a
 * plain command when no selection text can be read.
 */
using System;
using System.Threading;
    using System.Runtime.InteropServices;
    using System.IO;
    using System.Windows.Forms;
    using System.Media;
using DalleTia.Controls;
using DalleTia.Interfaces;
using DalleTia.AboutDialog;
using DalleTia.TSLanguagePairMenu;
    using Panel.DictionaryBrowserLight;
    using Panel.TranslatorAssistantLight;
using System.Drawing;
	using Microsoft.Win32;
    using System.Timers;
using System.Globalization;


using SELECTIONSNIFFERLib;
using System.Security.Principal;

using Microsoft.WindowsAPICodePack.Taskbar;

namespace DalleTia.Panel
{
	public partial class NewPanelForm : System.Windows.Forms.Form
	{
		#region Win32 API defines

		// constants for MENUITEMINFO.fMask
		const uint MENU_HELP = 0x00000001;
		/// <summary>
		/// These are MENUITEMINFO.fMask bits, which tell InsertMenuItem which members of the
		/// structure to read. They are combined with |. For example, MIIM_STRING | MIIM_ID |
		/// MIIM_FTYPE is 0x40 | 0x2 | 0x100 = 0x142, which means use the text, the command ID and
		/// the type.
		/// </summary>
		const uint MIIM_STRING = 0x00000040;
		const uint MIIM_ID = 0x00000002;
		const uint MIIM_FTYPE = 0x00000100;
		/// <summary>
		/// 274 is decimal for 0x0112, the same number as WM_SYSCOMMAND below. A message carrying
		/// this value is therefore a system-menu command message.
		/// </summary>
		const uint WM_HELPCOMMAND = 274;
		const uint MENU_ABOUTVERSION = 0x00000004;

		// "MENUITEMINFO.fType"
		const uint MFT_BITMAP = 0x00000004;
		/// <summary>
		/// Both break flags start a new menu column. MFT_MENUBARBREAK also draws a vertical line
		/// between the columns, and MFT_MENUBREAK does not.
		/// </summary>
		const uint MFT_MENUBARBREAK = 0x00000020;
		const uint MFT_MENUBREAK = 0x00000040;
		const uint MFT_OWNERDRAW = 0x00000100;
		const uint MFT_RADIOCHECK = 0x00000200;
		const uint MFT_RIGHTJUSTIFY = 0x00004000;
		const uint MFT_RIGHTORDER = 0x00002000;
		/// <summary>
		/// A separator item draws a horizontal line. Any text supplied with it is not shown.
		/// </summary>
		const uint MFT_SEPARATOR = 0x00000800;
		/// <summary>
		/// This flag is zero, so OR-ing it in changes nothing. A text item is simply what fType
		/// holds when no other type bit is set.
		/// </summary>
		const uint MFT_STRING = 0x00000000;

		/// <summary>
		/// This is only a file name, with no folder part. Any code that opens the help file has to
		/// supply the location.
		/// </summary>
		private const string HELPFILENAME = "K16Panel.chm";
		#endregion

		#region Registry-related data

		/// <summary>
		/// The leading backslash means this path is appended directly to a folder path that has no
		/// trailing backslash.
		/// </summary>
		const string HELP_IEAddin = @"\ReadMe\IEAddins_J.chm";
		/// <summary>
		/// This key is written relative to a hive, with no root name, which is the form
		/// RegistryKey.OpenSubKey and CreateSubKey take.
		/// </summary>
		const string c_regAppSubKey = @"Software\DalleTia_Corp\KoryaV16\Panel";
		/// <summary>
		/// The leading backslash lets this be appended straight onto c_regAppSubKey, giving a Pos
		/// key under the application key. The Pref, Env and News subkeys below follow the same
		/// pattern.
		/// </summary>
		const string c_regPosSubKey = @"\Pos";
		const string c_regPosTopEntry = "Top";
		const string c_regPosLeftEntry = "Left";
		const string c_regPrefSubKey = @"\Pref";
		/// <summary>
		/// These are value names. They are not keys.
		/// </summary>
		const string c_regPrefPairEntry = "CurrentLanguagePair";
		const string c_regPrefStyleEntry = "CurrentTranslationStyle";
        const string c_regPrefWatchSpeechLanguageEntry = "WatchSpeechLanguage";
		/// <summary>
		/// The environment value names that follow sit beside this subkey constant. Each is a bare
		/// name with no backslash, so it is read as a value rather than opened as a key.
		/// </summary>
		const string c_regEnvSubKey = @"\Env";
        const string c_regEnvTopMostModeEntry = "TopMostMode";
		const string c_regEnvHideDblclickEntry = "HideDblclick";
		const string c_regEnvGuideModeEntry = "GuideMode";
		const string c_regEnvShowTransIcon = "ShowTransIcon";
		const string c_regEnvShowSmallIcon = "ShowSmallIcon";
		const string c_regEnvShowButtonTitleEntry = "ShowButtonTitle";
		const string c_regEnvShowPanelIconEntry = "ShowPanelIcon";
		const string c_regEnvShowIppatsuEntry = "ShowIppatsu";
		const string c_regEnvResidentEntry = "Resident";
		const string c_regEnvCheckNewsEntry = "CheckNews";
		const string c_regEnvAutoTransFolderEntry = "AutoTransFolder";
		const string c_regEnvTransFolderPathEntry = "TranslationFolder";
		const string c_regEnvTransFolderWatchIntervalEntry = "TransFolderWatchInterval";
		/// <summary>
		/// These value names line up one for one with the m_watch, m_watchMethod, m_watchCommand
		/// and three modifier-key fields declared below.
		/// </summary>
		const string c_regEnvWatchEntry = "Watch";
		const string c_regEnvWatchMethodEntry = "WatchMethod";
		const string c_regEnvWatchCommandEntry = "WatchCommand";
		const string c_regEnvWatchShiftKeyEntry = "WatchShiftKey";
		const string c_regEnvWatchCtrlKeyEntry = "WatchCtrlKey";
		const string c_regEnvWatchAltKeyEntry = "WatchAltKey";
		const string c_regNewsSubKey = @"\News";
		const string c_regNewsReadDateEntry = "ReadDate";
		/// <summary>
		/// This key starts with "SOFTWARE" while c_regAppSubKey starts with "Software". Registry
		/// key names compare case-insensitively, so the difference has no effect.
		/// </summary>
		const string c_regNewsKey = @"SOFTWARE\DalleTia_Corp\KoryaV16\UpdateInfo";
		const string c_regNewsEntry = "NewsURL";
		/// <summary>
		/// This name includes its root hive, which is the form Registry.GetValue(keyName,
		/// valueName, default) expects. The hive-relative keys above cannot be passed to that call
		/// as written.
		/// </summary>
		const string c_regProductInfoKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\DalleTia_Corp\KoryaV16\ProductInfo";
		const string c_regInstallFolderEntry = "InstallFolder";
		const string c_regUseTouchEntry = "UseTouch";
		/// <summary>
		/// This key is the same as c_regNewsKey, but carries the full root prefix for use with
		/// Registry.GetValue.
		/// </summary>
		const string c_regUpdateInfoKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\DalleTia_Corp\KoryaV16\UpdateInfo";
		const string c_regLVEDEntry = "LVEDURL";
		/// <summary>
		/// Each executable path begins with a backslash, so it is concatenated onto an install
		/// folder path that has no trailing separator.
		/// </summary>
		const string c_execNaviExe = "\\LVNavi\\LVNavi.exe";
        const string c_execLicence = "\\BinaryModules\\K16SCW.exe";
        /// <summary>
        /// These two keys name the same location as seen by 64-bit and 32-bit registry views. On
        /// 64-bit Windows, entries written by 32-bit software land under Wow6432Node, so a caller
        /// may need to try both.
        /// </summary>
        const string c_regInstalled_32 = @"HKEY_LOCAL_MACHINE\SOFTWARE\DalleTia_Dic\LVEDBRSR\Installed";
        const string c_regInstalled_64 = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\DalleTia_Dic\LVEDBRSR\Installed";
		const string c_execTDConverter = "\\BinaryModules\\K16TDConverter.exe";
		/// <summary>
		/// Unlike the other executables, this one has no subfolder and sits directly in whichever
		/// folder it is appended to.
		/// </summary>
		const string c_execLVDic = "\\LVEDBRSR.EXE";
		/// <summary>
		/// The version value under this key is read as a string. A numeric comparison would need it
		/// parsed first.
		/// </summary>
		const String _OEI_REGKEY_IE = @"SOFTWARE\Microsoft\Internet Explorer";
		const String _OEI_REGSUBKEY_IEVER = "Version";
		const String _OEI_REGKEY_TO_V06 = @"SOFTWARE\DalleTia_Corp\KoryaV16\OEInfo\to06";
		const String _OEI_REGKEY_TO_V07 = @"SOFTWARE\DalleTia_Corp\KoryaV16\OEInfo\to07";
		const String _OEI_REGKEY_TO_V08 = @"SOFTWARE\DalleTia_Corp\KoryaV16\OEInfo\to08";
		const String _OEI_REGKEY_TO_V09 = @"SOFTWARE\DalleTia_Corp\KoryaV16\OEInfo\to09";
		const String _OEI_REGKEY_TO_V10 = @"SOFTWARE\DalleTia_Corp\KoryaV16\OEInfo\to10";
		const String _OEI_REGSUBKEY_OECLIPFORMAT = "OEInfo_ClipFormat";
		/// <summary>
		/// Programs named under this Run key are started by Windows at user logon. The entry name
		/// below is the value name, and the argument is written after the executable path in that
		/// value.
		/// </summary>
		const string c_regAutoRunAppKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
		const string c_regAutoRunPanelEntry = @"KoryaV16_Panel";
		const string c_regAutoRunPanelArg = @"/Startup";

		#endregion

		#region String Resources 

		/// <summary>
		/// The command words in this region are bare names that do not include this prefix. Any
		/// code that matches full command strings has to strip the prefix or add it.
		/// </summary>
		const string c_execPrefix = "lvcexec:";
		const string c_execNaviClose = "NaviClose";
		const string c_execWeb_TransOnly = "WebTrans_TransOnly";
		const string c_execWeb_SrcAndTrans = "WebTrans_SrcAndTrans";
		const string c_execWeb_HeaderLinkTag = "WebTrans_HeaderLinkTag";
		const string c_execRSS = "RSS";
		const string c_execMail_OETranslator = "OETranslator";
		const string c_execMail_WritingStudio = "WritingStudio";
		const string c_execSearch = "Search";
		const string c_execTouch = "Touch";
		const string c_execIppatsu = "Ippatsu";
		const string c_execTranslate = "Translate";
		const string c_execLookup = "Lookup";
		const string c_execSpeech = "Speech";
		const string c_execTool_TranslationAssistant = "TranslationAssistant";
		const string c_execTool_SmartBrowser = "SmartBrowser";
		const string c_execTool_Grinder = "Grinder";
		const string c_execTool_HotTrans = "HotTrans";
		const string c_execTool_DictionaryBrowser = "DictionaryBrowser";
		const string c_execTool_MultiDictionaryBrowser = "MultiDictionaryBrowser";
		const string c_execTool_KenDictionaryBrowser = "KenDictionaryBrowser";
		const string c_execTool_LVED = "LVED";
		const string c_execTool_EnglishMail = "EnglishMail";
		const string c_execTool_EnglishGrammer = "EnglishGrammer";
		const string c_execTool_WorldClock = "WorldClock";
		const string c_execTool_Converter = "Converter";
		const string c_execTool_Calendar = "Calendar";
		const string c_execTool_Interpreter = "Interpreter";
		const string c_execTool_Deskbar = "Deskbar";
		const string c_execSetup_FontPrefsEditor = "FontPrefsEditor";
		const string c_execSetup_AddinManager = "AddinManager";
		const string c_execDalleTiaUpdater = "DalleTiaUpdater";

		/// <summary>
		/// Each guide topic is a numbered sequence of pages starting at 1. Moving to the next page
		/// means stepping to the next number within the same topic stem.
		/// </summary>
		const string c_guide_clipboard1 = "guide_clipboard1.html";
		const string c_guide_clipboard2 = "guide_clipboard2.html";
		const string c_guide_clipboard3 = "guide_clipboard3.html";
		const string c_guide_clipboard4 = "guide_clipboard4.html";
		const string c_guide_clipboard5 = "guide_clipboard5.html";
		const string c_guide_clipboard6 = "guide_clipboard6.html";

		const string c_guide_clipboard_speech1 = "guide_clipboard_speech1.html";
		const string c_guide_clipboard_speech2 = "guide_clipboard_speech2.html";
		const string c_guide_clipboard_speech3 = "guide_clipboard_speech3.html";
		const string c_guide_clipboard_speech4 = "guide_clipboard_speech4.html";

		const string c_guide_dictionary1 = "guide_dictionary1.html";
		const string c_guide_dictionary2 = "guide_dictionary2.html";
		const string c_guide_dictionary3 = "guide_dictionary3.html";
		const string c_guide_dictionary4 = "guide_dictionary4.html";

		const string c_guide_receivemail1 = "guide_receivemail1.html";
		const string c_guide_receivemail2 = "guide_receivemail2.html";
		const string c_guide_receivemail3 = "guide_receivemail3.html";
		const string c_guide_receivemail4 = "guide_receivemail4.html";
		const string c_guide_receivemail5 = "guide_receivemail5.html";

		const string c_guide_rss1 = "guide_rss1.html";
		const string c_guide_rss2 = "guide_rss2.html";
		const string c_guide_rss3 = "guide_rss3.html";
		const string c_guide_rss4 = "guide_rss4.html";
		const string c_guide_rss5 = "guide_rss5.html";
		const string c_guide_rss6 = "guide_rss6.html";

		const string c_guide_search1 = "guide_search1.html";
		const string c_guide_search2 = "guide_search2.html";
		const string c_guide_search3 = "guide_search3.html";
		const string c_guide_search4 = "guide_search4.html";
		const string c_guide_search5 = "guide_search5.html";

		const string c_guide_file1 = "guide_filetranslate1.html";
		const string c_guide_file2 = "guide_filetranslate2.html";
		const string c_guide_file3 = "guide_filetranslate3.html";
		const string c_guide_file4 = "guide_filetranslate4.html";
		const string c_guide_file5 = "guide_filetranslate5.html";

		const string c_guide_sendmail1 = "guide_sendmail1.html";
		const string c_guide_sendmail2 = "guide_sendmail2.html";
		const string c_guide_sendmail3 = "guide_sendmail3.html";

		const string c_guide_speech1 = "guide_speech1.html";
		const string c_guide_speech2 = "guide_speech2.html";

		const string c_guide_tool1 = "guide_tool1.html";

        /// <summary>
        /// guide_top is the only guide page without a number, and it stands apart from the numbered
        /// topic sequences.
        /// </summary>
        const string c_guide_top = "guide_top.html";

		const string c_guide_touch1 = "guide_touch1.html";
		const string c_guide_touch2 = "guide_touch2.html";
		const string c_guide_touch3 = "guide_touch3.html";
		const string c_guide_touch4 = "guide_touch4.html";
		const string c_guide_touch5 = "guide_touch5.html";
		const string c_guide_touch6 = "guide_touch6.html";

		const string c_guide_touch_speech1 = "guide_touch_speech1.html";
		const string c_guide_touch_speech2 = "guide_touch_speech2.html";
		const string c_guide_touch_speech3 = "guide_touch_speech3.html";
		const string c_guide_touch_speech4 = "guide_touch_speech4.html";
		
		const string c_guide_translate1 = "guide_translate1.html";
		const string c_guide_translate2 = "guide_translate2.html";
		const string c_guide_translate3 = "guide_translate3.html";
		const string c_guide_translate4 = "guide_translate4.html";

		const string c_guide_web1 = "guide_web1.html";
		const string c_guide_web2 = "guide_web2.html";
		const string c_guide_web3 = "guide_web3.html";
		const string c_guide_web4 = "guide_web4.html";

		/// <summary>
		/// The info and support groups each pair a top page with a numbered page.
		/// </summary>
		const string c_info_top = "info_top.html";
		const string c_info_01 = "info_01.html";

		const string c_support_01 = "support_01.html";
		const string c_support_top = "support_top.html";

		#endregion

		#region Constants for Local Constants

		// Numeric constants for the Local Tools COM interface.
		const int c_execLVToolsCOM_WritingStudio = 0;
		/// <summary>
		/// These indices run from 0 to 17 with no gaps or duplicates. A new tool would take 18, and
		/// changing an existing number would change which tool a caller receives.
		/// </summary>
		const int c_execLVToolsCOM_Interpreter = 1;
		const int c_execLVToolsCOM_WorldClock = 2;
		const int c_execLVToolsCOM_Converter = 3;
		const int c_execLVToolsCOM_Calendar = 4;
		const int c_execLVToolsCOM_TranslationAssistant = 5;
		const int c_execLVToolsCOM_HotTrans = 6;
		const int c_execLVToolsCOM_DictionaryBrowser = 7;
		const int c_execLVToolsCOM_Grinder = 8;
		const int c_execLVToolsCOM_MultiDictionaryBrowser = 9;
		const int c_execLVToolsCOM_AgentConfigure = 10;
		const int c_execLVToolsCOM_CxJDictionaryBrowser = 11;
		const int c_execLVToolsCOM_HTTPPref = 12;
		const int c_execLVToolsCOM_UserDataFolderPref = 13;
		const int c_execLVToolsCOM_UserDataConverter = 14;
		const int c_execLVToolsCOM_TDConverter = 15;
		const int c_execLVToolsCOM_DalleTiaUpdater = 16;
		const int c_execLVToolsCOM_DalleTiaVersionChecker = 17;
		
		// Numeric constants for the English Grammer COM interface.
		const int c_execEnglishGrammer_Mail = 0;
		/// <summary>
		/// Only two commands exist on this interface, 0 and 1.
		/// </summary>
		const int c_execEnglishGrammer_Grammer = 1;

		#endregion

		#region indicators for guide mode
		/// <summary>
		/// The guide window size is given in pixels as width 606 and height 506.
		/// </summary>
		const Int32 c_guideWidth = 606;
		const Int32 c_guideHeight = 506;
		#endregion

		/// <summary>
		/// These are the virtual-key codes for Shift, Ctrl and Alt (VK_MENU is Alt). GetKeyState
		/// sets the high bit of its short result while a key is down, so a negative return means
		/// the key is pressed.
		/// </summary>
		const int VK_SHIFT = 16;
		const int VK_CONTROL = 17;
		const int VK_MENU = 18;

		/// <summary>
		/// Command-line and jump list arguments understood by ExtCommandHandler; they are compared
		/// case-sensitively with ==.
		/// </summary>
		const string argsSelTrans = "SELTRANS";
		/// <summary>
		/// These argument strings match the thumbnail buttons thumbSelTrans, thumbSelLookup,
		/// thumbTA and thumbOCR declared below.
		/// </summary>
		const string argsSelLookup = "SELLOOKUP";
		const string argsTA = "TA";
		const string argsDB = "DB";
		const string argsOCR = "OCR";

		/// <summary>
		/// This is a COM ProgID, the registered class name that COM uses to find and create an
		/// object of that class.
		/// </summary>
		const string fProgID_TranslationAssistantLight = "K16TranslatorAssistantLight.Application";

		private string TransDicURL;

		private LVXHELPERLib.XlateHelperClass m_helper;
		private ModuleInfo m_moduleInfo;
		private SelectionSniffer m_selsniff;
		private DBLHELPERLib.DictionaryLookupHelperClass m_DBLHelper;
		private LOGICALTECHTOUCHLIBLib.LogicalTechTouchLibClass m_TouchLib;
		/// <summary>
		/// This starts as Rectangle(0, 0, 0, 0), which equals Rectangle.Empty.
		/// </summary>
		private Rectangle m_LastTouchRect = new Rectangle(0, 0, 0, 0);
		/// <summary>
		/// These four strings, together with m_LastTouchRect, record one previous touch lookup: its
		/// sentence, word, language pair and translation style. They are null until assigned.
		/// </summary>
		private string m_lastTouchSentence;
		private string m_lastTouchWord;
		private string m_lastTouchLangPair;
		private string m_lastTouchTranStyle;
		private bool fMouseOnTouchForm;
		private DictionaryBrowserLightForm fTouchLookupForm;
		private TranslationAssistantLightForm fTouchTranslationForm;

		private FILTERLANGUAGESLib.FilterLanguagePairClass m_filterLPairClass;
		private TSLanguagePairMenuClass m_langPairMenuClass;

		/// <summary>
		/// These are non-generic Arrays, so each element comes back typed as object and has to be
		/// cast by the code that reads it.
		/// </summary>
		private Array m_styles;
		private Array m_uiStyles;


		/// <summary>
		/// These flags default to false, so every feature counts as not installed until something
		/// sets its flag to true.
		/// </summary>
		private bool m_installSpeech;
		private bool m_installMultiDB;
		private bool m_installCxJDB;
		private bool m_installKenDic;
		private bool m_installLVED;
        private bool m_installReadiris;
        private bool m_useTouch;
		private bool m_installDB;
		private bool m_installHotTrans;
		private bool m_installSearchTrans;
		private bool m_modalLocking;
		private bool m_runningXP;
		private bool m_needRecalcLayout;

		// Environment data members
		private bool m_topMostMode;
		/// <summary>
		/// Unlike the other environment settings, this is an int rather than a bool, so it can hold
		/// more than two states.
		/// </summary>
		private int m_showIcon;
        private bool m_resident;
       
		/// <summary>
		/// This is set aside from the other environment members. It has the same stem as the
		/// WM_ENDSESSION message below.
		/// </summary>
		private bool m_endsession;

		private bool m_watch;
		/// <summary>
		/// The watch method and watch command are typed as the enums WATCHMETHOD and WATCHCOMMAND,
		/// so only their declared members are named values.
		/// </summary>
		private WATCHMETHOD m_watchMethod;
		private WATCHCOMMAND m_watchCommand;
		private bool m_watchShiftKey;
		private bool m_watchCtrlKey;
		private bool m_watchAltKey;
		private string m_oeClipFormat;

		/// <summary>
		/// This records whether the form has joined the clipboard viewer chain. Leaving the chain
		/// with ChangeClipboardChain only makes sense after joining it with SetClipboardViewer.
		/// </summary>
		private bool m_SetClipboardViewer;

        private PanelIconForm m_panelIcon;

        /// <summary>
        /// This flag chooses which dictionary browser the "DB" argument opens in ExtCommandHandler:
        /// ExecQDBrowser when it is true, ExecKenDictionaryBrowser when it is false.
        /// </summary>
        private bool tool_Lookup2;
        private string m_newsLastModifiedDate;
        private string m_strTaPath;

        /// <summary>
        /// Jump list and thumbnail toolbar objects come from the Windows API Code Pack's
        /// TaskbarManager. They only take effect on Windows versions that have these taskbar
        /// features.
        /// </summary>
        private TaskbarManager windowsTaskbar;
        private JumpList jumpList;
        private ThumbnailToolbarButton thumbSelTrans;
        private ThumbnailToolbarButton thumbSelLookup;
        private ThumbnailToolbarButton thumbOCR;
        private ThumbnailToolbarButton thumbTA;
        private ThumbnailToolbarButton thumbLookup;

        /// <summary>
        /// This name sits beside the CheckProcess timer declared further down.
        /// </summary>
        private string CheckProcessName;        

        /// <summary>
        /// This field is static, so a single value is shared by every instance of the form rather
        /// than kept per window.
        /// </summary>
        private static string mouse;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton btTranslateStyle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem miStyle_StyleManager;
        private System.Windows.Forms.ToolStripDropDownButton btLanguagePair;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStrip tsPanel;
        private System.Windows.Forms.ToolStripDropDownButton btHelp;
        private System.Windows.Forms.ToolStripMenuItem miShowHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem miShowVersion;
        private System.Windows.Forms.Panel panel1;
        private DalleTia.Controls.StyleNameWatcher styleNameWatcher;
        private System.Windows.Forms.Timer newsTimer;
        private System.Windows.Forms.Timer panelTimer;
        private System.Windows.Forms.HelpProvider panelHelpProvider;
        private System.IO.FileSystemWatcher translateFolderWatcher;
        private System.Windows.Forms.Timer translateFolderTimer;
        private System.Windows.Forms.ContextMenuStrip cmsNotifyIcon;
        private System.Windows.Forms.ToolStripMenuItem miShowPanel;
        private System.Windows.Forms.ToolStripMenuItem miResident;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem miHelp;
        private System.Windows.Forms.ToolStripMenuItem miAbout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem miClose;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripButton btTranslate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ToolStrip toolStrip5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripSplitButton btWatch;
        private System.Windows.Forms.ToolStripMenuItem miWatch_Touch;
        private System.Windows.Forms.ToolStripMenuItem miWatch_Clipboard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripMenuItem miWatch_Translate;
        private System.Windows.Forms.ToolStripButton miOCR;
        private System.Windows.Forms.ToolStripDropDownButton btPrefTool;
        private System.Windows.Forms.ToolStripMenuItem miSetup_AddinManager;
        private System.Windows.Forms.ToolStripMenuItem miSetup_FontPrefsEditor;
        private System.Windows.Forms.ToolStripMenuItem miSetup_AgentConfigure;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem miSetup_Panel;
        private System.Windows.Forms.ToolStripMenuItem miSetup_Watch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.NotifyIcon niPanel;
        private System.Windows.Forms.ToolStripMenuItem miWatch_Lookup;
        private System.Windows.Forms.ToolStripMenuItem IEAddin;
        private System.Windows.Forms.ToolStripMenuItem LV;
        private System.Windows.Forms.ToolStripMenuItem LV_Licence;
        private System.Windows.Forms.ToolStripMenuItem KoryaUP;
        private System.Windows.Forms.ToolStripMenuItem VersionCheck;
        private System.Windows.Forms.ToolStripMenuItem UserGuide;
        private System.Windows.Forms.ToolStripMenuItem QA;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripDropDownButton btDicTool;
        private System.Windows.Forms.ToolStripMenuItem miTool_DictionaryBrowser;
        private System.Windows.Forms.ToolStripMenuItem miTool_CxJDictionaryBrowser;
        private System.Windows.Forms.ToolStripMenuItem miTool_MultiDictionaryBrowser;
        private System.Windows.Forms.ToolStripMenuItem tool_Lookup;
        private System.Windows.Forms.ToolStripMenuItem miTool_KenDictionaryBrowser2;
        private System.Windows.Forms.ToolStripSeparator toolStripLVDic1;
        private System.Windows.Forms.ToolStripMenuItem miTool_LVED;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem btSpeech;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripSeparator sepSpeech;
        private System.Windows.Forms.ToolStripMenuItem miTool_Converter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem miTool_EnglishGrammer;
        private System.Windows.Forms.ToolStripMenuItem miTool_EnglishMail;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripDropDownButton Setting;
        private System.Windows.Forms.ToolStripMenuItem Setup_Addin;
        private System.Windows.Forms.ToolStripMenuItem Setup_AgentConfigure;
        private System.Windows.Forms.ToolStripMenuItem Setup_FontPrefsEditor;
        private System.Windows.Forms.ToolStripMenuItem Edit_Style;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem Setup_Proxy;
        private System.Windows.Forms.ToolStripMenuItem Setup_UDFolder;
        private System.Windows.Forms.ToolStripMenuItem Up_UD;
        private System.Windows.Forms.ToolStripMenuItem Convert_TechDic;
        private System.Windows.Forms.ToolStripButton btSelectLookup;
        private System.Windows.Forms.ToolStripButton btTA;
        private System.Windows.Forms.ToolStripMenuItem LVNews;
        private System.Windows.Forms.ToolStripMenuItem tool_RSS;
        private System.Windows.Forms.ToolStripMenuItem tool_SearchTrans;
        private System.Windows.Forms.ToolStripMenuItem tool_HotTrans;
        private System.Windows.Forms.ToolStripMenuItem tool_TranslateFile;
        private System.Windows.Forms.ToolStripMenuItem tool_Interpreter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem LVNavi;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem settingPanel;
        private System.Windows.Forms.ToolStripMenuItem watchPanel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        /// <summary>
        /// This is a Windows Forms timer, so its Tick runs on the UI thread and can touch controls
        /// directly.
        /// </summary>
        private System.Windows.Forms.Timer CheckProcess;
        private System.Windows.Forms.ToolStripMenuItem LVDict;

        #region Win32 imports

        /// <summary>
        /// Only the high bit of the result matters for a pressed or released test. The low bit
        /// reports the toggle state of keys such as Caps Lock.
        /// </summary>
        [DllImport("user32", EntryPoint = "GetKeyState")]
        protected static extern short GetKeyState(int vKey);

        /// <summary>
        /// This call returns the handle of the next window in the chain, which may be IntPtr.Zero
        /// if there is none. That handle is needed to pass WM_DRAWCLIPBOARD on and to leave the
        /// chain later.
        /// </summary>
        [DllImport("user32", EntryPoint = "SetClipboardViewer")]
        public static extern IntPtr SetClipboardViewer(IntPtr hWndNewViewer);

        /// <summary>
        /// This takes hWndRemove out of the chain and links the window before it to hWndNewNext.
        /// Passing the wrong next handle breaks the chain for the other viewers.
        /// </summary>
        [DllImport("user32", EntryPoint = "ChangeClipboardChain")]
        public static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);

        /// <summary>
        /// The wParam and lParam values are passed as IntPtr, so they keep pointer width on both
        /// 32-bit and 64-bit processes.
        /// </summary>
        [DllImport("user32", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Windows restricts which processes may take the foreground. This returns false when the
        /// request is refused.
        /// </summary>
        [DllImport("user32", EntryPoint = "SetForegroundWindow")]
        protected static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// POINT is passed by value, matching the native signature, which takes the structure
        /// itself rather than a pointer to it.
        /// </summary>
        [DllImport("user32", EntryPoint = "WindowFromPoint")]
        private static extern IntPtr WindowFromPoint(POINT Point);

        /// <summary>
        /// This returns IntPtr.Zero for a top-level window with no owner, or when the call fails.
        /// </summary>
        [DllImport("user32", EntryPoint = "GetParent")]
        private static extern IntPtr GetParent(IntPtr hwnd);

        [DllImport("user32.dll", EntryPoint = "MessageBeep")]
        private static extern int MessageBeep(uint n);

        /// <summary>
        /// With bRevert set to false, this returns the window's own copy of the system menu, which
        /// can be changed. With true, the menu is reset and the return value is not a menu handle.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetSystemMenu")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        /// <summary>
        /// fByPosition decides whether uItem is read as a zero-based position or as a command ID.
        /// The structure's cbSize has to be filled in before the call.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "InsertMenuItem")]
        private static extern bool InsertMenuItem(IntPtr hMenu, uint uItem, bool fByPosition, [In] ref MENUITEMINFO lpmii);

        /// <summary>
        /// The uCmdShow value is a standard show-window code. A return value greater than 31 means
        /// the program started.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WinExec")]
        protected static extern uint WinExec(string lpCmdLine, uint uCmdShow);

        #endregion

        #region Many-to-One text command handler

        /// <summary>
        /// The argument is compared case-sensitively with ==, so "seltrans" or a null cmd matches
        /// no branch and the method does nothing. Each branch returns, so at most one action runs
        /// per call.
        /// </summary>
        private void ExtCommandHandler(string cmd)
        {

            if (cmd == argsSelTrans)
            {
                string text;
                // GetSnifferText is called with null as its first argument. When it returns true,
                // the selected text goes straight to TranslateTextCommand; when it returns false,
                // TranslateCommand runs with no text of its own.
                if (GetSnifferText(null, out text))
                    TranslateTextCommand(text);
                else 
                    TranslateCommand();
                return;
            }


            if (cmd == argsSelLookup)
            {
                string text;
                // This follows the same pattern as the translate branch: use the selected text if
                // GetSnifferText returns some, otherwise fall back to the plain lookup command.
                if (GetSnifferText(null, out text))
                    LookupTextCommand(text);
                else 
                    LookupCommand();
                return;
            }



            if (cmd == argsTA)
            {
                ExecTranslationAssistant();
                return;
            }

            if (cmd == argsDB)
            {
                // The tool_Lookup2 flag picks between the two dictionary browsers for the same
                // "DB" argument.
                if (tool_Lookup2)
                {
                    ExecQDBrowser();
                }
                else
                {
                    ExecKenDictionaryBrowser();
                }
                return;
            }

            if (cmd == argsOCR)
            {
                // This passes null to Readiris, so nothing from the caller is handed on.
                m_moduleInfo.Readiris(null);
                return;
            }
        }

        #endregion

        // Windows messages
        const int WM_DRAWCLIPBOARD = 776;
		/// <summary>
		/// 776 and 781 are decimal for 0x0308 (WM_DRAWCLIPBOARD) and 0x030D (WM_CHANGECBCHAIN), the
		/// two messages a clipboard viewer receives.
		/// </summary>
		const int WM_CHANGECBCHAIN = 781;

		/// <summary>
		/// This message arrives when the mouse is double-clicked in the non-client area of the
		/// window, such as the title bar.
		/// </summary>
		const int WM_NCLBUTTONDBLCLK = 0x00A3;

		const int WM_CLOSE = 0x0010;
		/// <summary>
		/// Windows sends WM_QUERYENDSESSION before logoff or shutdown to ask whether the session
		/// may end. WM_ENDSESSION follows with the outcome.
		/// </summary>
		const int WM_QUERYENDSESSION = 0x0011;
		const int WM_ENDSESSION = 0x0016;

		const int WM_SYSCOMMAND = 0x0112;
		/// <summary>
		/// Windows uses the low four bits of a WM_SYSCOMMAND wParam itself, so that wParam has to
		/// be masked with 0xFFF0 before it is compared with SC_CLOSE.
		/// </summary>
		const int SC_CLOSE = 0xF060;

        //Uninstall レジストリ
        const string Uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        /// <summary>
        /// This is the 32-bit view of the Uninstall key on 64-bit Windows, matching the pairing of
        /// c_regInstalled_32 and c_regInstalled_64.
        /// </summary>
        const string Uninstall_64 = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";

        //追加製品_GUID
        const string K16_ExJ = "{D98C84DC-6C89-4474-91BD-F94DEAB834AE}";
        /// <summary>
        /// These braced GUID strings have the form of subkey names under the Uninstall keys.
        /// Registry key names ignore case, so the mixed letter case does not affect matching.
        /// </summary>
        const string K16_Multi = "{1828BD1D-2FF3-41d9-B5B5-41B547959F77}";
        const string K16_Euro = "{071553DE-BD36-45bd-849D-9710AFF9AFE5}";
        const string K16_JxF = "{26BD4FF8-3E54-4b34-B3A5-87744028A8B7}";
        const string K16_JxG = "{EC1CDB7A-A90C-4c50-984C-624F274A1DE8}";
        const string K16_JxI = "{3ADC823C-F738-4159-91B3-66804DFC3281}";
        const string K16_JxP = "{FC156DE6-588F-4fc1-8BE7-B2D8D2508442}";
        const string K16_JxS = "{D9065583-637F-40c3-9A15-F9C0527E8294}";
        const string K16_JxR = "{810D7F36-B7DC-4127-A729-1922C645D055}";
        const string K16_JxC = "{9EF382A7-7596-4c82-9D9C-C6B714C60CA0}";
        const string K16_JxK = "{2EDDBB50-D3AC-4072-A932-A4DF8CCFEAAA}";

        //2015インストーラー製品番号
        const int EXIST_KORYAIP_2015 = 136;
        /// <summary>
        /// These are distinct integer codes. The JxF to EURO entries run consecutively from 3071 to
        /// 3079, while the first two stand apart from that range.
        /// </summary>
        const int EXIST_KORYAML_2015 = 1084;
        const int EXIST_KORYA_JxF_2015 = 3071;
        const int EXIST_KORYA_JxG_2015 = 3072;
        const int EXIST_KORYA_JxI_2015 = 3073;
        const int EXIST_KORYA_JxP_2015 = 3074;
        const int EXIST_KORYA_JxS_2015 = 3075;
        const int EXIST_KORYA_JxR_2015 = 3076;
        const int EXIST_KORYA_JxC_2015 = 3077;
        const int EXIST_KORYA_JxK_2015 = 3078;
        const int EXIST_KORYA_EURO_2015 = 3079;

    }
}
