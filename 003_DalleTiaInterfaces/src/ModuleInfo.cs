/*
 * Wraps the launching of many separately registered COM applets behind one method per command, and
 * reports whether optional components are installed. Most launch methods pass a fixed ProgID, a
 * command code and the caller's text, language pair and style name to the XlateHelperClass given
 * to the constructor, through either LaunchKoryaApplet or LaunchKoryaAppletEx. Install checks
 * either look up a ProgID's CLSID in the registry through GetTypeFromProgID or read an install
 * folder from machine-wide registry keys. Three paths bypass the helper: starting an executable
 * found under versioned registry keys, driving a dictionary viewer through late-bound calls, and
 * toggling the desk band by loading a COM object into the shell.
 */
using System;
using LVXHELPERLib;
using Microsoft.Win32;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;

namespace DalleTia.Interfaces
{
    /// <summary>
    /// The helper reference is the only instance state. The launch and install-check methods do not
    /// depend on one another and can be called in any order after construction.
    /// </summary>
    public class ModuleInfo
    {
        #region ProgID文字列の字句定数定義

        //翻訳スタイルマネージャアプリ
        const string kProgID_TranslationStyleManagerApplication = "K16TranslationStyleManager.Application";

        //工程部所有ツール
        const string kProgID_LVToolsCallCOM = "K16ToolsCallCOM.LPToolsCOM";

        //RSS翻訳
        const string kProgID_RSSTranslator = "K16RSSTranslator.Application";

        //OE e-Mail翻訳
        const string kProgID_TamaOEEmlTransApplication = "K16TamaOEEmlTrans.Application";

        //翻訳アシスタント
        const string kProgID_TranslationAssistantApplication = "K16TranslationAssistant.Application";

        //ファイル翻訳
        const string kProgID_GrinderApplication = "K16Grinder.Application";

        //検索翻訳
        const string kProgID_SearchTranslator = "K16SearchTranslator.Application";

        //翻訳アシスタントライト
        const string kProgID_TranslationAssistantLight = "K16TranslatorAssistantLight.Application";

        //スマートブラウザ
        const string kProgID_SmartBrowser = "K16SmartBrowser.Application";

        //Dictionary Browser Light
        const string kProgID_DictionaryBrowserLight = "K16DictionaryBrowserLight.Application";
        
        //EW Dictionary Browser
        const string kEWDictionaryProgID = "K16EWDictionaryBrowserExe.Application";

        //書式設定
        const string kFontSettingsProgID = "K16CommonPreferencesEditor.Application";

        //英文インプットラーニング
        const string kProgID_EasyToEntry = "K16EasyToEntry.Application";

        //Dictionary Browser
        const string kProgID_DictionaryBrowser = "K16DictionaryBrowser.Application";

		//ＤｅｓｋＢａｒＢａｎｄ-Band Object群
		const string kProgID_DesktopBand_BandObject = "K16DesktopBand.BandObject";
		/// <summary>
		/// The loader and unloader ProgIDs are the pair ShowDeskBar chooses between, depending on
		/// whether the desk bar mutex exists.
		/// </summary>
		const string kProgID_DesktopBand_BandObjectLoader = "K16DesktopBand.BandObjectLoader";
		const string kProgID_DesktopBand_BandObjectUnloader = "K16DesktopBand.BandObjectUnloader";

		//英文法チェッカー : EnglishGrammer
		const string kProgID_EnglishGrammerEnglishGrammer = "K16EnglishGrammer.EnglishGrammer";

		//アドイン管理アプリ
		const string kProgID_AddinManagerApplication = "K16AddinManagerExe.Application";

		//音声発音アプリ
		const string kProgID_LVAgent = "K16Agent.LVSpeech";

		//アップデートアプリ
		const string kProgID_DalleTiaUpdaterApplication = "K16DalleTiaUpdater.Application";

		//マルチ辞書ブラウザ
		const string kProgID_MultiDictionaryBrowser = "K16MultiDictionaryBrowser.Application";

        //辞書ブラウザ
        const string kProgID_CxJDictionaryBrowser = "K16JxCDictionaryBrowser.Application";
        
		//EDLVLook Up
		const string kProgID_LVDictionary = "TamaLVDictionaryViewerExe.Application";

        //ユニバーサルアシスタント
        const string kProgID_UniversalAssistant = "K16UniversalAssistant.Application";

        //ジンバワイプロ
        const string kProgID_KenDicBrowser = "K16EWDictionaryBrowserExe.Application";

        //翻訳ホットライン
        const string kProgID_HotTrans = "K16HotTrans.Application";

        #endregion

        #region MUTEX定数定義

        /// <summary>
        /// Name of the mutex whose existence ShowDeskBar reads to pick between the loader and the
        /// unloader.
        /// </summary>
        private const string MUTEX_DESKBAR = "K16DeskBar";

        #endregion

        //中核部
        private XlateHelperClass fXlateHelper;

        //Win32の呼び出し
        [System.Runtime.InteropServices.DllImport("user32")]
        private static extern int SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// PreserveSig = false turns a failing HRESULT from SHLoadInProc into a thrown exception
        /// rather than a return value, so callers get no status code.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("shell32.dll", PreserveSig = false)]
        private static extern void SHLoadInProc([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStruct)]Guid rclsid);

        /// <summary>
        /// What Windows does for a ProgID: the type of the CLSID registered under
        /// HKEY_CLASSES_ROOT\&lt;ProgID&gt;\CLSID, or null when nothing is registered.
        /// </summary>
        public static Type GetTypeFromProgID(string progID)
        {
            // The key is disposed when the using block ends. A missing subkey makes OpenSubKey
            // return null, and the null-conditional call carries that through to a null result.
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(progID + @"\CLSID"))
            {
                string clsid = key?.GetValue(null) as string;
                // The CLSID subkey's default value must parse as a GUID, or the Guid constructor
                // throws and the exception leaves this method. A non-null result shows only that
                // the registry entry exists; no instance is created here.
                return clsid == null ? null : Type.GetTypeFromCLSID(new Guid(clsid));
            }
        }

        //初期化
        public ModuleInfo(XlateHelperClass xlator)
        {
            // The helper is stored without a null check. Every launch method below dereferences
            // it, while the install checks, Readiris, LookupLVDictionary and ShowDeskBar do not
            // use it.
            fXlateHelper = xlator;
        }

        #region Read Iris Path

        //ReadIris対応バージョン
        private const string c_strKey15 = @"SOFTWARE\I.R.I.S.\Readiris\15.0";
        /// <summary>
        /// Together with the 15.0 key above, these keys are probed from newest to oldest by
        /// GetReadirisPaht, so when several versions are installed the highest one wins.
        /// </summary>
        private const string c_strKey14 = @"SOFTWARE\I.R.I.S.\Readiris\14.0";
        private const string c_strKey13 = @"SOFTWARE\I.R.I.S.\Readiris\13.0";
        private const string c_strKey12 = @"SOFTWARE\I.R.I.S.\Readiris\12.0";
        private const string c_strKey11 = @"SOFTWARE\I.R.I.S.\Readiris\11.0";
        private const string c_strKey10 = @"SOFTWARE\I.R.I.S.\Readiris\10.0";
        private const string c_strKey9 = @"SOFTWARE\I.R.I.S.\Readiris\9.0";

        /// <summary>
        /// Value name under the chosen version key that holds the install folder; readiris.exe is
        /// appended to it.
        /// </summary>
        private const string c_strEntPath = "path";

        /// <summary>
        /// IsInstalledQuickDic opens this key under HKEY_LOCAL_MACHINE, and the InstallFolder value
        /// found there is the base of the path it returns.
        /// </summary>
        const string ProductInfoKey = @"SOFTWARE\DalleTia_Corp\KoryaV16\ProductInfo";
        private const string installFolderPath = "InstallFolder";
        private const string installCxJFolder = @"SOFTWARE\DalleTia_Corp\KoryaV16\ProductInfo_JxC";

        #endregion

        //翻訳スタイルマネージャ
        public void StyleManagerCommand(string languagePair, string styleName)
        {
            // The style name is passed in the text position of LaunchKoryaApplet, with command 0
            // and the language pair last.
            fXlateHelper.LaunchKoryaApplet(kProgID_TranslationStyleManagerApplication, 0, styleName, languagePair);
        }

        //ツールの実行
        public void ExecLVToolsCOM(int command, string languagePair, string styleName)
        {
            // The caller's command code is forwarded unchanged, with no text.
            fXlateHelper.LaunchKoryaApplet(kProgID_LVToolsCallCOM, command, null, languagePair);
        }

        //RSS 翻訳新聞
        public void RSSCommand(string strUrl, string languagePair, string styleName)
        {
            // The Ex variant carries the style name as a separate fifth argument, and here the URL
            // fills the text position.
            fXlateHelper.LaunchKoryaAppletEx(kProgID_RSSTranslator, 0, strUrl, languagePair, styleName);
        }

        //OE E-Mail翻訳
        public void OETranslatorCommand(string languagePair, string styleName)
        {
            fXlateHelper.LaunchKoryaAppletEx(kProgID_TamaOEEmlTransApplication, 0, null, languagePair, styleName);
        }

        //翻訳アシスタント
        public void LoadTranslationAssistant(string strText, string languagePair, string styleName)
        {
            fXlateHelper.LaunchKoryaAppletEx(kProgID_TranslationAssistantApplication, 0, strText, languagePair, styleName);
        }

        //GetProgID
        public string GetTranslationAssistantProgID()
        {
            // Returns the same ProgID that LoadTranslationAssistant launches, so callers can refer
            // to that applet without copying the string.
            return kProgID_TranslationAssistantApplication;
        }

        //ファイル翻訳
        public void TranslateFileCommand(string strPath, string languagePair, string styleName)
        {
            fXlateHelper.LaunchKoryaAppletEx(kProgID_GrinderApplication, 0, strPath, languagePair, styleName);
        }

        //検索翻訳
        public void SearchTextCommand(string strText, string languagePair, string styleName)
        {
            fXlateHelper.LaunchKoryaAppletEx(kProgID_SearchTranslator, 0, strText, languagePair, styleName);
        }

        //翻訳アシスタントライト
        public void TranslateTextCommand(string strText, string languagePair, string styleName)
        {
            fXlateHelper.LaunchKoryaAppletEx(kProgID_TranslationAssistantLight, 0, strText, languagePair, styleName);
        }

        //スマートブラウザ(翻訳アシスタントライト)
        public void SmartBrowserTranslateTextCommand(string strText, string languagePair, string styleName)
        {
            // Delegates to TranslateTextCommand, so it launches the translation assistant light
            // ProgID rather than the smart browser one.
            TranslateTextCommand(strText, languagePair, styleName);
        }

        //スマートブラウザ(ファイル)
        public void SmartBrowserTranslateFileCommand(string strPath, string languagePair, string styleName)
        {
            // Command 1 is used for the file form of the smart browser launch, while the mail and
            // plain forms below use 2 and 0.
            fXlateHelper.LaunchKoryaAppletEx(kProgID_SmartBrowser, 1, strPath, languagePair, styleName);
        }

        //スマートブラウザ(mail)
        public void SmartBrowserTranslateMailCommand(uint folderId, uint messageId, string languagePair, string styleName)
        {
            // The folder and message IDs are joined by a tab into the single text argument; for
            // example, 3 and 15 become 3, a tab, then 15.
            fXlateHelper.LaunchKoryaAppletEx(kProgID_SmartBrowser, 2, $"{folderId}\t{messageId}", languagePair, styleName);
        }

        //スマートブラウザ
        public void SmartBrowserCommand(string languagePair, string styleName)
        {
            // Command 0 with null text starts the smart browser with neither a file nor a mail
            // item.
            fXlateHelper.LaunchKoryaAppletEx(kProgID_SmartBrowser, 0, null, languagePair, styleName);
        }

        //「辞書ブラウザLight」
        public void LookupDBLight(string strText, string languagePair, string styleName)
        {
            fXlateHelper.LaunchKoryaAppletEx(kProgID_DictionaryBrowserLight, 0, strText, languagePair, styleName);
        }

        //「海外用辞書」
        public void LookupEWDictionary(string strText)
        {
            // Passes no language pair and no style. This ProgID is the same string that
            // IsInstalledKenDic checks.
            fXlateHelper.LaunchKoryaApplet(kEWDictionaryProgID, 0, strText, null);
        }

        public void EasyToEntry(string strText, string languagePair, string styleName)
        {
            fXlateHelper.LaunchKoryaAppletEx(kProgID_EasyToEntry, 0, strText, languagePair, styleName);
        }

        //英文法チェッカー
        public void ExecEnglishGrammerCOM(int command)
        {
            // The caller's command is forwarded with no text and no language pair.
            fXlateHelper.LaunchKoryaApplet(kProgID_EnglishGrammerEnglishGrammer, command, null, null);
        }

		//書式設定を表示/非表示にするアプリの起動
		public void LoadFontSettings()
		{
			// Command 0 opens the settings applet itself, and the three methods below reuse the
			// same ProgID with commands -1, 1 and -2.
			fXlateHelper.LaunchKoryaApplet(kFontSettingsProgID, 0, null, null);
		}

        //プレゼンテーション-小
        public void FontSettingsSmall()
        {
            //実行
            fXlateHelper.LaunchKoryaApplet(kFontSettingsProgID, -1, null, null);
        }
        
        //プレゼンテーション-大
        public void FontSettingsLarge()
        {
            //実行
            fXlateHelper.LaunchKoryaApplet(kFontSettingsProgID, 1, null, null);
        }

        //元へ戻す
        public void FontSettingsReset()
        {
            //実行
            fXlateHelper.LaunchKoryaApplet(kFontSettingsProgID, -2, null, null);
        }

        //アドイン管理アプリの起動
        public void LoadAddinsSettings()
        {
            fXlateHelper.LaunchKoryaApplet(kProgID_AddinManagerApplication, 0, null, null);
        }

        //音声の導入の有無を調査
        public bool IsInstalledSpeech()
        {
            // Only looks for a registered CLSID under the speech ProgID; nothing is started or
            // created.
            return (ModuleInfo.GetTypeFromProgID(kProgID_LVAgent) != null);
        }

        //音声発音
        public void SpeechTextCommand(string language, string text)
        {
            // The text goes in the text position and the language in the language-pair position of
            // LaunchKoryaApplet.
            fXlateHelper.LaunchKoryaApplet(kProgID_LVAgent, 13592, text, language);    //13592は音声発音のLVコマンド
        }

        //音声のオプション
        public void SpeechSettings(string language)
        {
            //第1引数9は、音声ツール「オプション」のコマンド
            fXlateHelper.LaunchKoryaApplet(kProgID_LVAgent, 9, "", language); 
        }

        //Read Irisの導入の有無を調査
        public bool IsInstalledReadiris()
        {
            string path = GetReadirisPaht();

            // Installed here means GetReadirisPaht found a version key with a non-empty path
            // value. Whether the executable exists on disk is not checked.
            return !string.IsNullOrEmpty(path);
        }

        //Read Iris 連携1
        public void Readiris(string strFilePath)
        {
            // Any failure, including a missing executable, which makes Process.Start throw, is
            // swallowed by the empty catch, so the caller cannot tell that nothing started.
            try
            {
                string readirisPath = GetReadirisPaht();
                // When no path is registered, nothing is started.
                if (!string.IsNullOrEmpty(readirisPath))
                {
                    // An empty file path starts Readiris with no arguments instead of passing an
                    // empty argument; a file path is quoted so that spaces in it stay one argument.
                    if (!string.IsNullOrEmpty(strFilePath))
                    {
                        Process.Start(readirisPath, "\"" + strFilePath + "\"");
                    }
                    else
                    {
                        Process.Start(readirisPath);
                    }
                }
            }
            catch { }
        }

        //手紙翻訳・見積書翻訳・契約書翻訳プロインストールの有無を調査
        public string IsInstalledQuickDic()
        {
            // Returns a path string rather than a flag. It is empty when the key or the
            // InstallFolder value is missing; otherwise it is the folder plus
            // BinaryModules\EJSRCH32.DLL, so C:\App gives C:\App\BinaryModules\EJSRCH32.DLL. The
            // file's existence is not checked.
            string strPath = string.Empty;
            RegistryKey rkey = null;

            if ((rkey = Registry.LocalMachine.OpenSubKey(ModuleInfo.ProductInfoKey)) != null)
            {
                // GetValue's default argument supplies an empty string when the value name is
                // absent, which keeps the following check on the empty path.
                strPath = (string)rkey.GetValue(installFolderPath, string.Empty);
                if (!string.IsNullOrEmpty(strPath))
                {
                    // The separator is added only when missing, so C:\App and C:\App\ both end up
                    // with exactly one backslash before BinaryModules.
                    if (!strPath.EndsWith(@"\"))
                    {
                        strPath = strPath + '\\';
                    }
                    strPath += @"BinaryModules\EJSRCH32.DLL";
                }
                rkey.Close();
            }

            return strPath;
        }

        //辞書ブラウザ有無
        public bool IsInstalledCxJ()
        {
            // This check, like the ones below, only looks for a registered CLSID under its ProgID
            // and starts nothing.
            return ModuleInfo.GetTypeFromProgID(kProgID_CxJDictionaryBrowser) != null;
        }

        //マルチ辞書ブラウザの有無
        public bool IsInstalledMultiDB()
        {
            return (ModuleInfo.GetTypeFromProgID(kProgID_MultiDictionaryBrowser) != null);
        }

        //辞書ブラウザの有無
        public bool IsInstalledDB()
        {
            return (ModuleInfo.GetTypeFromProgID(kProgID_DictionaryBrowser) != null);
        }
        //ジンバワイプロの有無
        public bool IsInstalledKenDic()
        {
            // kProgID_KenDicBrowser holds the same string as kEWDictionaryProgID, so this reports
            // whether the target of LookupEWDictionary is registered.
            return (ModuleInfo.GetTypeFromProgID(kProgID_KenDicBrowser) != null);
        }

        //EDLV LookUPの有無
        public bool IsInstalledLVDictionary()
        {
            return (ModuleInfo.GetTypeFromProgID(kProgID_LVDictionary) != null);
        }

        //EDLVviewer
        //検索プログラムの起動
        public void LookupLVDictionary(string strText)
        {
            try
            {
                // An unregistered ProgID gives a null type, which makes CreateInstance throw. That
                // failure and any failure of the late-bound calls below fall into the empty catch.
                Type oType = ModuleInfo.GetTypeFromProgID(kProgID_LVDictionary);

                // create instance of process
                //
                object objInstance = Activator.CreateInstance(oType);

                // Call process method via reflection
                object[] oParams = new object[] { 0, strText };
                // The viewer's type is only known at run time from the registry, so its methods
                // are reached through InvokeMember. Command receives 0 and the text, then GetHwnd
                // returns the window handle as an int, which is wrapped in an IntPtr for
                // SetForegroundWindow.
                objInstance.GetType().InvokeMember("Command", System.Reflection.BindingFlags.InvokeMethod, null, objInstance, oParams);

                // get window handle
                //
                int iProcess = (int)objInstance.GetType().InvokeMember("GetHwnd", System.Reflection.BindingFlags.InvokeMethod, null, objInstance, null);

                // raise window
                //
                SetForegroundWindow(new System.IntPtr(iProcess));

            }
            catch
            {
            }
            
        }

        //デスクバーを表示/非表示にする
        public bool ShowDeskBar()
        {
            // Ends up true exactly when the desk bar mutex could be opened.
            bool isHidden;

            // OpenExisting throws when no such mutex exists, which is read as the bar being
            // absent. The handle it returns is closed at once.
            try
            {
                //開ける＝デスクバーが表示されている．
                Mutex.OpenExisting(MUTEX_DESKBAR).Close();
                isHidden = true;
            }
            catch
            {
                isHidden = false;
            }
            Type loaderBand; 
            // An existing mutex selects the unloader ProgID, and an absent one selects the loader
            // ProgID.
            if (isHidden)
            {
                loaderBand = ModuleInfo.GetTypeFromProgID(kProgID_DesktopBand_BandObjectUnloader);
            }
            else
            {
                loaderBand = ModuleInfo.GetTypeFromProgID(kProgID_DesktopBand_BandObjectLoader);
            }
            // SHLoadInProc asks the shell to create the object with this CLSID inside the shell's
            // process. Because PreserveSig is off, a failing HRESULT throws out of ShowDeskBar,
            // which has no catch.
            SHLoadInProc(loaderBand.GUID);

            // Returns true when the mutex was absent, that is, when the loader was the one chosen.
            return !isHidden;
        }

        //アップデート
        public void ExecDalleTiaUpdater()
        {
            fXlateHelper.LaunchKoryaApplet(kProgID_DalleTiaUpdaterApplication, 0, null,null);
        }

        //ユニバーサルアシスタント
        public void LoadUniversalAssistant(string languagePair, string styleName)
        {
            fXlateHelper.LaunchKoryaAppletEx(kProgID_UniversalAssistant, 0, null, languagePair, styleName);
        }

        //翻訳ホットラインの有無
        public bool IsInstalledHotTrans()
        {
            return ModuleInfo.GetTypeFromProgID(kProgID_HotTrans) != null;
        }

        //検索翻訳の有無
        public bool IsInstalledSearchTrans()
        {
            return ModuleInfo.GetTypeFromProgID(kProgID_SearchTranslator) != null;
        }

        //Readirisのパス取得
        public string GetReadirisPaht()
        {
            string path = string.Empty;
            RegistryKey rkey = null;

            #region Read Iris連携
            // The || chain short-circuits at the first version key that opens, checked from 15.0
            // down to 9.0, and leaves rkey holding that key. If none opens, the empty path is
            // returned.
            if (((rkey = Registry.LocalMachine.OpenSubKey(c_strKey15)) != null) ||
                ((rkey = Registry.LocalMachine.OpenSubKey(c_strKey14)) != null) ||
                ((rkey = Registry.LocalMachine.OpenSubKey(c_strKey13)) != null) ||
                ((rkey = Registry.LocalMachine.OpenSubKey(c_strKey12)) != null) ||
                ((rkey = Registry.LocalMachine.OpenSubKey(c_strKey11)) != null) ||
                ((rkey = Registry.LocalMachine.OpenSubKey(c_strKey10)) != null) ||
                ((rkey = Registry.LocalMachine.OpenSubKey(c_strKey9)) != null))
            {
                // Only the first key that opened is read. If its path value is empty, older
                // versions are not tried and the result stays empty.
                path = (string)rkey.GetValue(c_strEntPath, string.Empty);
                if (!string.IsNullOrEmpty(path))
                {
                    if (!path.EndsWith(@"\"))
                    {
                        path = path + '\\';
                    }

                    // For example, D:\Tools gives D:\Tools\readiris.exe, and D:\Tools\ gives the
                    // same result because the separator was added only when missing.
                    path = path + "readiris.exe";
                }
                rkey.Close();
            }
            #endregion
            return path;
        }
    }
}
