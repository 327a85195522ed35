/*
 * Keeps the user's current translation selection (engine pair, source and target language, and
 * style), builds display-name lists so UI code can pick entries by index, and passes that
 * selection to the COM helpers that translate, show the cancel dialog and open companion applets.
 * The expected order is LoadEngineStatus (defaults, then per-user registry values), then
 * InitializeEngines (builds the internal and display arrays and may replace an unavailable pair),
 * then InitializeStyles. The count, Selected* and Get*Name members read arrays that stay null
 * until InitializeEngines or InitializeStyles has filled them. SyncTranslate and IsCancel share
 * the g_TranslationOK flag that IsTranslationOK reports.
 */
using System;
using Microsoft.Win32;
using DalleTia.Interfaces;
using System.Windows.Forms;

namespace AddinCommonLibrary
{
    public class CommonLibrary
    {
        /// <summary>
        /// ProgIDs handed to LaunchKoryaAppletEx to choose which applet opens; fProgID_Agent is
        /// only resolved to check whether speech is registered.
        /// </summary>
        const string fProgID_TranslationAssistantLight = "K16TranslatorAssistantLight.Application";
        const string fProgID_DictionaryBrowserLight = "K16DictionaryBrowserLight.Application";
        const string fProgID_SearchTranslator        = "K16SearchTranslator.Application";
        const string fProgID_TranslationStyleManager = "K16TranslationStyleManager.Application";
        const string fProgID_Agent                   = "K16Agent.LVSpeech";
        const string fProgID_TranslationAssistant    = "K16TranslationAssistant.Application";
        /// <summary>
        /// Per-user key; each caller passes its own subkey, so separate hosts keep separate
        /// selections.
        /// </summary>
        const string fStatusRegistryKey = @"Software\DalleTia_Corp\KoryaV16\Addin2007";
        const string fEnginePairName = "EnginePair";
        const string fEngineSourceName = "EngineSource";
        const string fEngineTargetName = "EngineTarget";
        const string fEngineStyleName = "EngineStyle";
        /// <summary>
        /// Machine-wide key whose InstallFolder value is the root for help file paths in
        /// LaunchHtmlHelp.
        /// </summary>
        const string fHelpInfoKey = @"SOFTWARE\DalleTia_Corp\KoryaV16";
        const string fHelpInfoName = "InstallFolder";

        const string c_execTranslatorAssistantLight = @"\K16TranslatorAssistantLightApp.exe";

        //com objects of the engine
        LVXHELPERLib.XlateHelper fXlateHelper;
        FILTERLANGUAGESLib.FilterLanguagePair fFilterLang;
        LVXHELPERLib.VBAHelper fVBAHelper;
        TAROHELPERLib.HelperCom fTaroHelper;

        //Other private members
        ModuleInfo m_moduleInfo;
        /// <summary>
        /// Set false when SyncTranslate starts; set back to true when the translation throws or
        /// when IsCancel finds no cancel request.
        /// </summary>
        bool g_TranslationOK;
        string fEnginePair;
        string fSourceLanguage;
        string fTargetLanguage;
        string fEngineStyle;

        /// <summary>
        /// Internal engine names, compared against fEnginePair and the other selection fields and
        /// passed to the engine.
        /// </summary>
        Array fEnginePairs;
        Array fSourceLanguages;
        Array fTargetLanguages;
        Array fEngineStyles;

        /// <summary>
        /// Display names at the same indices as the internal arrays, so one list index selects both
        /// a label and an engine name.
        /// </summary>
        Array fEnginePairsUI;
        Array fSourceLanguagesUI;
        Array fTargetLanguagesUI;
        Array fEngineStylesUI;

        /// <summary>
        /// The flag starts true so IsTranslationOK reports success before any translation has run.
        /// </summary>
        public CommonLibrary()
        {
            //create instance of com-object
            fXlateHelper = new LVXHELPERLib.XlateHelper();
            fFilterLang  = new FILTERLANGUAGESLib.FilterLanguagePair();
            fVBAHelper   = new LVXHELPERLib.VBAHelper();
            fTaroHelper  = new TAROHELPERLib.HelperCom();

            //Other member initialization
            g_TranslationOK = true;
        }

        /// <summary>
        /// Splits a pair name at its first and last space, e.g. "English to Japanese": first space
        /// at 7 gives source "English", last space at 10 gives target "Japanese". A name with no
        /// space makes IndexOf return -1 and Substring(0, -1) throws.
        /// </summary>
        void EnginePairToSourceTarget()
        {
            int i = fEnginePair.IndexOf(' ');
            fSourceLanguage = fEnginePair.Substring(0, i);
            i = fEnginePair.LastIndexOf(' ');
            fTargetLanguage = fEnginePair.Substring(i + 1);
        }

        /// <summary>
        /// Needs fEnginePair already set, since availability is checked against it. isExJonly uses
        /// a fixed two-pair list instead of the language filter. The branch taken depends on the
        /// pair count. Any exception returns false, and arrays built before the failure are kept.
        /// </summary>
        public bool InitializeEngines(bool isExJonly)
        {
            try
            {
                if (isExJonly == true)
                {
                    fEnginePairs = Array.CreateInstance(typeof(string), 2);
                    fSourceLanguages = Array.CreateInstance(typeof(string), 2);
                    fTargetLanguages = Array.CreateInstance(typeof(string), 2);

                    fEnginePairs.SetValue("English to Japanese", 0);
                    fEnginePairs.SetValue("Japanese to English", 1);
                    fSourceLanguages.SetValue("English", 0);
                    fSourceLanguages.SetValue("Japanese", 1);
                    fTargetLanguages.SetValue("English", 0);
                    fTargetLanguages.SetValue("Japanese", 1);
                }
                else
                {
                    fEnginePairs = (Array)fFilterLang.GetFilteringLanguagePairs();
                    fSourceLanguages = (Array)fFilterLang.GetFilteringLanguages();
                    fTargetLanguages = (Array)fFilterLang.GetFilteringLanguages();
                }

                // With more than two pairs, source and target are chosen separately, so each
                // language list gets display names.
                if (fEnginePairs.Length > 2)
                {
                    int j = 0;
                    int i;

                    i = 0;
                    fSourceLanguagesUI = Array.CreateInstance(typeof(string), fSourceLanguages.Length);
                    foreach (string strLang in fSourceLanguages)
                    {
                        fSourceLanguagesUI.SetValue(fXlateHelper.GetUILanguageName(strLang, LVXHELPERLib.UILANGUAGETYPE.UILANGUAGE_LANGUAGE_ONLY, LVXHELPERLib.UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_FALSE), i);
                        i++;
                    }
                    i = 0;
                    fTargetLanguagesUI = Array.CreateInstance(typeof(string), fTargetLanguages.Length);
                    foreach (string strLang in fTargetLanguages)
                    {
                        fTargetLanguagesUI.SetValue(fXlateHelper.GetUILanguageName(strLang, LVXHELPERLib.UILANGUAGETYPE.UILANGUAGE_LANGUAGE_ONLY, LVXHELPERLib.UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_FALSE), i);
                        i++;
                    }
                    j = 0;
                    fEnginePairsUI = Array.CreateInstance(typeof(string), fEnginePairs.Length);
                    foreach (string strPair in fEnginePairs)
                    {
                        fEnginePairsUI.SetValue(fXlateHelper.GetUILanguagePair(strPair, LVXHELPERLib.UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_FALSE), j);
                        j++;
                    }
                    // The saved pair is unavailable, so every source × target combination is tried
                    // in list order, including same-language ones such as "English to English",
                    // until one is available. If none is, fEnginePair keeps the last combination
                    // tried and the source and target fields keep their old values.
                    if (fXlateHelper.IsEngineAvailable(fEnginePair) == 0)
                    {
                        bool found = false;
                        foreach (string source in fSourceLanguages)
                        {
                            foreach (string target in fTargetLanguages)
                            {
                                fEnginePair = source + " to " + target;
                                if (fXlateHelper.IsEngineAvailable(fEnginePair) != 0)
                                {
                                    fSourceLanguage = source;
                                    fTargetLanguage = target;
                                    found = true;
                                    break;
                                }
                            }
                            // The inner break only leaves the target loop; the flag also stops the
                            // source loop at the first match.
                            if (found)
                            {
                                break;
                            }
                        }
                    }
                }
                else if (fEnginePairs.Length == 2)
                {
                    int i;

                    i = 0;
                    fSourceLanguagesUI = Array.CreateInstance(typeof(string), fSourceLanguages.Length);
                    foreach (string strLang in fSourceLanguages)
                    {
                        fSourceLanguagesUI.SetValue(fXlateHelper.GetUILanguageName(strLang, LVXHELPERLib.UILANGUAGETYPE.UILANGUAGE_LANGUAGE_ONLY, LVXHELPERLib.UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_FALSE), i);
                        i++;
                    }
                    i = 0;
                    fTargetLanguagesUI = Array.CreateInstance(typeof(string), fTargetLanguages.Length);
                    foreach (string strLang in fTargetLanguages)
                    {
                        fTargetLanguagesUI.SetValue(fXlateHelper.GetUILanguageName(strLang, LVXHELPERLib.UILANGUAGETYPE.UILANGUAGE_LANGUAGE_ONLY, LVXHELPERLib.UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_FALSE), i);
                        i++;
                    }

                    fEnginePairsUI = Array.CreateInstance(typeof(string), 2);
                    fEnginePairsUI.SetValue(fXlateHelper.GetUILanguagePair((string)fEnginePairs.GetValue(0), LVXHELPERLib.UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_FALSE), 0);
                    fEnginePairsUI.SetValue(fXlateHelper.GetUILanguagePair((string)fEnginePairs.GetValue(1), LVXHELPERLib.UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_FALSE), 1);

                    if (fXlateHelper.IsEngineAvailable(fEnginePair) == 0)
                    {
                        foreach (string strPair in fEnginePairs)
                        {
                            if (fXlateHelper.IsEngineAvailable(strPair) != 0)
                            {
                                fEnginePair = strPair;
                                EnginePairToSourceTarget();
                                break;
                            }
                        }
                    }
                }
                else if (fEnginePairs.Length == 1)
                {
                    fEnginePairsUI = Array.CreateInstance(typeof(string), 1);
                    fEnginePairsUI.SetValue(fXlateHelper.GetUILanguagePair((string)fEnginePairs.GetValue(0), LVXHELPERLib.UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_FALSE), 0);
                    fEnginePair = (string)fEnginePairs.GetValue(0);
                    EnginePairToSourceTarget();
                }
                else // fEnginePairs.Length == 0
                {
                    fEnginePairsUI = Array.CreateInstance(typeof(string), 0);
                    fEnginePair = "";
                    fSourceLanguage = "";
                    fTargetLanguage = "";
                }

            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// If the current pair is unavailable, the style arrays are empty and EngineStyleCount is
        /// 0. Otherwise the internal and display style names come from the engine. Exceptions
        /// return false.
        /// </summary>
        public bool InitializeStyles()
        {
            try
            {
                if (fXlateHelper.IsEngineAvailable(fEnginePair) == 0)
                {
                    fEngineStyles = Array.CreateInstance(typeof(string), 0);
                    fEngineStylesUI = Array.CreateInstance(typeof(string), 0);
                }
                else
                {
                    fEngineStyles = (Array)fXlateHelper.GetPrefsNames(fEnginePair);
                    fEngineStylesUI = (Array)fXlateHelper.GetUIPrefsNames2(fEnginePair, fEngineStyles);
                    // Only an empty style gets the default; the Set*Index methods clear the style,
                    // so rerunning this after a pair change picks the new pair's first style. If
                    // the style list is empty, GetValue(0) throws and false is returned.
                    if (fEngineStyle == "")
                    {
                        fEngineStyle = (string)fEngineStyles.GetValue(0);
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The defaults are assigned first, so a missing key, missing value or registry error still
        /// leaves English to Japanese with no style. CreateSubKey creates the key if it is absent.
        /// Errors are swallowed, and values read before a failure are kept.
        /// </summary>
        public void LoadEngineStatus(string subkey)
        {
            fEnginePair  = "English to Japanese";
            fSourceLanguage = "English";
            fTargetLanguage = "Japanese";
            fEngineStyle = "";

            try
            {
                string keyName = fStatusRegistryKey + @"\" + subkey;
                RegistryKey rk = Registry.CurrentUser.CreateSubKey(keyName, RegistryKeyPermissionCheck.ReadWriteSubTree);
                fEnginePair      = (string)rk.GetValue(fEnginePairName, fEnginePair);
                fSourceLanguage  = (string)rk.GetValue(fEngineSourceName, fSourceLanguage);
                fTargetLanguage  = (string)rk.GetValue(fEngineTargetName, fTargetLanguage);
                fEngineStyle     = (string)rk.GetValue(fEngineStyleName, fEngineStyle);
                rk.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes all four selection values under the caller's subkey. Failures, including a null
        /// field that SetValue rejects, are silently ignored.
        /// </summary>
        public void SaveEngineStatus(string subkey)
        {
            try
            {
                string keyName = fStatusRegistryKey + @"\" + subkey;
                RegistryKey rk = Registry.CurrentUser.CreateSubKey(keyName, RegistryKeyPermissionCheck.ReadWriteSubTree);
                rk.SetValue(fEnginePairName, fEnginePair);
                rk.SetValue(fEngineSourceName, fSourceLanguage);
                rk.SetValue(fEngineTargetName, fTargetLanguage);
                rk.SetValue(fEngineStyleName, fEngineStyle);
                rk.Close();
            }
            catch
            {
            }
        }


        public string TranslationAssistantProgID
        {
            get { return fProgID_TranslationAssistant; }
        }

        /// <summary>
        /// A nonzero result from IsEngineAvailable means the current pair can translate.
        /// </summary>
        public bool EngineAvailable
        {
            get
            {
                return !(fXlateHelper.IsEngineAvailable(fEnginePair) == 0);
            }
        }

        /// <summary>
        /// True when ModuleInfo.GetTypeFromProgID returns a type for the speech ProgID.
        /// </summary>
        public bool AgentSpeechEnabled
        {
            get
            {
                return (ModuleInfo.GetTypeFromProgID(fProgID_Agent) != null);
            }
        }

        public bool IsDoubleBytesLanguage(string strLang)
        {
            // Exact, case-sensitive match on internal language names, so "japanese" returns false.
            if (strLang == "Japanese" || 
                strLang == "Chinese"  || 
                strLang == "ChineseS" || 
                strLang == "ChineseT" || 
                strLang == "Korean")
            {
                return true;
            }
            return false;
        }

        public bool IsTranslationOK()
        {
            return g_TranslationOK;
        }

        public bool GetSharedFontName(out string SrcFont, out string DstFont)
        {
            // The out values start empty, so a failed call still leaves empty font names and
            // returns false.
            SrcFont = "";
            DstFont = "";
            try
            {
                fXlateHelper.GetDefaultFontName(fEnginePair, out SrcFont, out DstFont);
            }
            catch
            {
                return false;
            }
            return true;
        }

        //engine pair
        public int EnginePairCount
        {
            get
            {
                return fEnginePairs.Length;
            }
        }

        public int SelectedEnginePair
        {
            get
            {
                int i;

                // If the current pair is not in the list, 0 is returned so the UI always has a
                // selection, e.g. a saved "French to English" missing from the list maps to index
                // 0. An empty list also yields 0.
                i = Array.IndexOf(fEnginePairs, fEnginePair);
                if (i == -1)
                {
                    i = 0;
                }
                return i;
            }
        }

        public string CurrentEnginePair
        {
            get
            {
                return fEnginePair;
            }
            // Only the pair string changes; source, target and style are not re-derived, unlike
            // SetEnginePairIndex.
            set
            {
                fEnginePair = value;
            }
        }

        //engine source
        public int EngineSourceCount
        {
            get
            {
                return fSourceLanguages.Length;
            }
        }

        public int SelectedEngineSource
        {
            get
            {
                int i;

                // Same fallback to index 0 as SelectedEnginePair.
                i = Array.IndexOf(fSourceLanguages, fSourceLanguage);
                if (i == -1)
                {
                    i = 0;
                }
                return i;
            }
        }

        public string CurrentEngineSource
        {
            get
            {
                return fSourceLanguage;
            }
            set
            {
                fSourceLanguage = value;
            }
        }

        //engine target
        public int EngineTargetCount
        {
            get
            {
                return fTargetLanguages.Length;
            }
        }

        public int SelectedEngineTarget
        {
            get
            {
                int i;

                // Same fallback to index 0 as SelectedEnginePair.
                i = Array.IndexOf(fTargetLanguages, fTargetLanguage);
                if (i == -1)
                {
                    i = 0;
                }
                return i;
            }
        }

        public string CurrentEngineTarget
        {
            get
            {
                return fTargetLanguage;
            }
            set
            {
                fTargetLanguage = value;
            }
        }

        //engine pair
        public string GetEnginePairName(int index)
        {
            // An index outside the display list makes Array.GetValue throw.
            return (string)fEnginePairsUI.GetValue(index);
        }

        /// <summary>
        /// Clears the style so InitializeStyles picks the new pair's default, then derives source
        /// and target from the chosen pair.
        /// </summary>
        public void SetEnginePairIndex(int selectedIndex)
        {
            fEnginePair = (string)fEnginePairs.GetValue(selectedIndex);
            fEngineStyle = "";
            EnginePairToSourceTarget();
        }

        /// <summary>
        /// Same as SetEnginePairIndex, except the current style is kept.
        /// </summary>
        public void SetEnginePairIndexOutlook(int selectedIndex)
        {
            fEnginePair = (string)fEnginePairs.GetValue(selectedIndex);
            EnginePairToSourceTarget();
        }

        //engine source
        public string GetEngineSourceName(int index)
        {
            return (string)fSourceLanguagesUI.GetValue(index);
        }

        /// <summary>
        /// Builds the pair from the new source and the current target, e.g. source "Japanese" with
        /// target "English" gives "Japanese to English". Availability is not checked here.
        /// </summary>
        public void SetEngineSourceIndex(int selectedIndex)
        {
            fSourceLanguage = (string)fSourceLanguages.GetValue(selectedIndex);
            fEnginePair = fSourceLanguage + " to " + fTargetLanguage;
            fEngineStyle = "";
        }

        //engine target
        public string GetEngineTargetName(int index)
        {
            return (string)fTargetLanguagesUI.GetValue(index);
        }

        /// <summary>
        /// Builds the pair from the current source and the new target, and clears the style as
        /// SetEngineSourceIndex does.
        /// </summary>
        public void SetEngineTargetIndex(int selectedIndex)
        {
            fTargetLanguage = (string)fTargetLanguages.GetValue(selectedIndex);
            fEnginePair = fSourceLanguage + " to " + fTargetLanguage;
            fEngineStyle = "";
        }

        //Engine style
        public int EngineStyleCount
        {
            get
            {
                return fEngineStyles.Length;
            }
        }

        public int SelectedEngineStyle
        {
            get
            {
                int i;

                // Same fallback to index 0 as SelectedEnginePair.
                i = Array.IndexOf(fEngineStyles, fEngineStyle);
                if (i == -1)
                {
                    i = 0;
                }
                return i;
            }
        }

        public string CurrentEngineStyle
        {
            get
            {
                return fEngineStyle;
            }
            set
            {
                fEngineStyle = value;
            }
        }

        public string GetEngineStyleName(int index)
        {
            return (string)fEngineStylesUI.GetValue(index);
        }

        /// <summary>
        /// Changes only the style; the pair and languages stay as they are.
        /// </summary>
        public void SetEngineStyleIndex(int selectedIndex)
        {
            fEngineStyle = (string)fEngineStyles.GetValue(selectedIndex);
        }

        /// <summary>
        /// Applies the current pair and style before each call. On success the flag stays false
        /// until IsCancel reports no cancel. On any exception the flag is restored and an empty
        /// string is returned.
        /// </summary>
        public string SyncTranslate(string strSrc)
        {
            try
            {
                g_TranslationOK = false;
                fXlateHelper.SetEnginePairAndPrefs(fEnginePair, fEngineStyle);
                return fXlateHelper.SyncTranslate(strSrc);
            }
            catch
            {
                g_TranslationOK = true;
                return "";
            }
        }

        /// <summary>
        /// The dialog shows the display name of the current pair. If that pair is not in the list,
        /// IndexOf gives -1, GetValue throws, and false is returned.
        /// </summary>
        public bool ShowCancelDialog()
        {
            try
            {
                int i;
                string strEngine;
                i = Array.IndexOf(fEnginePairs, fEnginePair);
                strEngine = (string)fEnginePairsUI.GetValue(i);
                fVBAHelper.ShowCancelDialog(strEngine);
            }
            catch
            {
                return false;
            }
            return true;
        }

        public bool HideCancelDialog()
        {
            try
            {
                fVBAHelper.HideCancelDialog();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// bCancel of zero, or a failure reading it, counts as not cancelled and restores the
        /// translation flag. Only a successfully read nonzero value returns true.
        /// </summary>
        public bool IsCancel()
        {
            bool ok;
            try
            {
                ok = (fVBAHelper.bCancel == 0);
            }
            catch
            {
                ok = true;
            }
            if (ok)
            {
                g_TranslationOK = true;
            }
            return !ok;
        }

        /// <summary>
        /// Each launcher passes a ProgID, a mode value, the text, and the current pair and style to
        /// the same helper call; any failure returns false.
        /// </summary>
        public bool LaunchTranslationAssistant(string s)
        {
            try
            {
                fXlateHelper.LaunchKoryaAppletEx(fProgID_TranslationAssistant, 0, s, fEnginePair, fEngineStyle);
            }
            catch
            {
                return false;
            }
            return true;
        }

        public bool LaunchTranslationViewer(string s)
        {
            try
            {
                fXlateHelper.LaunchKoryaAppletEx(fProgID_TranslationAssistantLight, 0, s, fEnginePair, fEngineStyle);
            }
            catch
            {
                return false;
            }
            return true;
        }

        public bool LaunchTranslationViewer2(string s, int both)
        {
            try
            {
                // The caller's mode value is passed where the other launchers pass 0.
                fXlateHelper.LaunchKoryaAppletEx(fProgID_TranslationAssistantLight, both, s, fEnginePair, fEngineStyle);
            }
            catch
            {
                return false;
            }
            return true;
        }

        public bool LaunchDictionaryViewer(string s)
        {
            try
            {
                fXlateHelper.LaunchKoryaAppletEx(fProgID_DictionaryBrowserLight, 0, s, fEnginePair, fEngineStyle);
            }
            catch
            {
                return false;
            }
            return true;
        }

        public bool LaunchSearchTranslation(string s)
        {
            try
            {
                fXlateHelper.LaunchKoryaAppletEx(fProgID_SearchTranslator, 0, s, fEnginePair, fEngineStyle);
            }
            catch
            {
                return false;
            }

            return true;
        }

        public bool LaunchAddinSpeech(string s)
        {
            try
            {
                // Null or empty text skips speech but still returns true.
                if (s!=null && s.Length>0)
                {
                    fTaroHelper.LVSpeechWithSelectLanguage(s);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        public bool LaunchStyleManager(string s)
        {
            try
            {
                // Opens the style manager on the current pair and style.
                fXlateHelper.ShowTranslationStyleManager(0, 0, fEnginePair, fEngineStyle);
            }
            catch
            {
                return false;
            }
            return true;
        }

        public bool LaunchFontPrefsEditor()
        {
            try
            {
                fXlateHelper.EditProductPreferences();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The path is InstallFolder + "\AddinFiles" + file, so file must start with a backslash:
        /// folder "D:\App" with file "\help.chm" gives "D:\App\AddinFiles\help.chm". A missing key
        /// makes OpenSubKey return null, GetValue then throws, and false is returned.
        /// </summary>
        public bool LaunchHtmlHelp(string file, string contents)
        {
            try
            {
                string path;
                string InstallFolder;

                RegistryKey _key = Registry.LocalMachine.OpenSubKey(fHelpInfoKey);
                InstallFolder = (string)_key.GetValue(fHelpInfoName);
                _key.Close();
                path = InstallFolder + @"\AddinFiles" + file;
                Help.ShowHelp(null, path, HelpNavigator.Topic, contents);
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}
