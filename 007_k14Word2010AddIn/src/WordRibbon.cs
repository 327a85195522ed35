/*
 * Builds and serves Word's custom ribbon for the add-in and forwards every ribbon callback to the
 * ThisAddIn instance passed to the constructor. The constructor has ThisAddIn load settings and
 * prepare engines and styles, then records whether an engine is available. GetCustomUI assembles
 * the ribbon XML from embedded resource fragments. Ribbon_Load stores the IRibbonUI, which must
 * happen before any selection handler runs, because ChangeEnginePair uses it to invalidate
 * controls whose state depends on the current engine selection.
 */
using System;
using System.Text;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace k14Word2010AddIn
{
    /// <summary>
    /// Office calls the ribbon callbacks by name through COM, so the class must be visible to COM
    /// for them to be reached.
    /// </summary>
    [ComVisible(true)]
    public class WordRibbon : IRibbonExtensibility
    {
        /// <summary>
        /// Placeholder markers in the base ribbon XML; GetCustomUI swaps each one, at every
        /// occurrence, for a fragment or for an empty string.
        /// </summary>
        private const  string fXmlReplaceString       = "###SELECT_ENGINE_PAIR###";
        private const  string fXmlReplaceSearchTrans  = "###SEARCH_TRANS###";
        private const  string fXmlReplaceLVSpeech     = "###LV_SPEECH###";

        /// <summary>
        /// Manifest resource names, matched case-insensitively by GetResourceText.
        /// </summary>
        private const  string fWordXMLBaseFile    = "k14Word2010AddIn.WordRibbon.xml";
        private const  string fWordXMLBIFile      = "k14Word2010AddIn.Resources.WordEngine_BI.xml";
        private const  string fWordXMLMLFile      = "k14Word2010AddIn.Resources.WordEngine_ML.xml";
        private const  string fWordXMLSTFile      = "k14Word2010AddIn.Resources.WordSearchTrans.xml";
        private const  string fWordXMLLSFile      = "k14Word2010AddIn.Resources.WordLVSpeech.xml";

        /// <summary>
        /// ProgIDs probed in GetCustomUI; the matching ribbon fragment is added only when the
        /// ProgID resolves to a type.
        /// </summary>
        private const  string  kProgID_SearchTranslator = "K16SearchTranslator.Application";
        private const  string  kProgID_LVSpeech          = "K16Agent.LVSpeech";

        /// <summary>
        /// Prefixes for dropdown item IDs; the GetSelect*ItemID and GetEngineStyleItemID callbacks
        /// append the item index.
        /// </summary>
        private const  string  fEnginePairItemID   = "K16_Engie";
        private const  string  fEngineSourceItemID = "K16_Source";
        private const  string  fEngineTargetItemID = "K16_Target";
        private const  string  fEngineStyleItemID  = "K16_Style";
        /// <summary>
        /// Control invalidated on every engine pair, source or target change.
        /// </summary>
        private const  string  fSelectStyleItemID = "K16_SelectStyle";

        /// <summary>
        /// Controls invalidated only when engine availability flips.
        /// </summary>
        private const  string  fTranslation1OverwriteItemID    = "K16_Translation1Overwrite";
        private const  string  fTranslationInsertItemID        = "K16_TranslationInsert";
        private const  string  fSendToTAItemID                 = "K16_SendToTA";
        private const  string  fGetFromTAItemID                = "K16_GetFromTA";
        private const  string  fDictionaryViewerItemID         = "K16_DictionaryViewer";
        private const  string  fSearchTranslationItemID        = "K16_SearchTranslation";
        private const  string  fStyleManagerItemID             = "K16_StyleManager";


        /// <summary>
        /// Null until Office calls Ribbon_Load.
        /// </summary>
        private IRibbonUI ribbon;
        private ThisAddIn fThisAddin;
        /// <summary>
        /// Engine availability as last shown on the ribbon; ChangeEnginePair compares the current
        /// value with it.
        /// </summary>
        private bool IsEngineEnable;

        //=================================================================================================================
        // Ribbon リボンインストラクタ
        //
        public WordRibbon(ThisAddIn addin)
        {
            // Settings are loaded before engines and styles are initialized, and availability is
            // read last, after both are set up.
            fThisAddin = addin;
            fThisAddin.LoadSettings();

            fThisAddin.InitializeEngines();
            fThisAddin.InitializeStyles();

            IsEngineEnable = fThisAddin.IsEngineAvailable();
        }


        //=================================================================================================================
        // Ribbon 初期化
        //
        public string GetCustomUI(string ribbonID)
        {

            // GetResourceText returns null for a name it cannot find; a null fragment passed to
            // Replace removes the placeholder, but a null base XML makes the Replace calls below
            // throw.
            string baseXML = GetResourceText(fWordXMLBaseFile);
            string BIXML = GetResourceText(fWordXMLBIFile);
            string MLXML = GetResourceText(fWordXMLMLFile);
            string STXML = GetResourceText(fWordXMLSTFile);
            string LSXML = GetResourceText(fWordXMLLSFile);

            string retXML;

            // More than two engine pairs selects the ML fragment, otherwise the BI fragment: a
            // count of 3 gives ML, while 2, 1 or 0 give BI.
            if (fThisAddin.GetEnginePairCount() > 2) retXML = baseXML.Replace(fXmlReplaceString, MLXML);
            else retXML = baseXML.Replace(fXmlReplaceString, BIXML);
            // When the ProgID does not resolve, the marker is replaced with an empty string so no
            // placeholder text is left in the XML Office parses.
            if (DalleTia.Interfaces.ModuleInfo.GetTypeFromProgID(kProgID_SearchTranslator) != null) retXML = retXML.Replace(fXmlReplaceSearchTrans, STXML);
            else retXML = retXML.Replace(fXmlReplaceSearchTrans, "");
            if (DalleTia.Interfaces.ModuleInfo.GetTypeFromProgID(kProgID_LVSpeech) != null) retXML = retXML.Replace(fXmlReplaceLVSpeech, LSXML);
            else retXML = retXML.Replace(fXmlReplaceLVSpeech, "");

            return retXML;
        }
        public void Ribbon_Load(IRibbonUI ribbonUI)
        {
            // Kept so later handlers can ask Office to re-query individual controls.
            ribbon = ribbonUI;
        }
        /// <summary>
        /// Derives from AxHost only to reach its protected static GetIPictureDispFromPicture; the
        /// private constructor keeps it from being instantiated.
        /// </summary>
        internal sealed class ConvertImage : System.Windows.Forms.AxHost
        {
            private ConvertImage() : base(null){ }
            public static stdole.IPictureDisp Convert(System.Drawing.Image image)
            {
                return (stdole.IPictureDisp)GetIPictureDispFromPicture(image);
            }
        }
        /// <summary>
        /// Maps an image name to a bitmap resource and converts it to the IPictureDisp form the
        /// ribbon accepts; each call loads the bitmap again, and an unmatched name returns null.
        /// </summary>
        public stdole.IPictureDisp getImages(string resourceName)
        {
            if (resourceName == "TransInsert") return WordRibbon.ConvertImage.Convert(k14Word2010AddIn.Properties.Resources.TransInsert);
            if (resourceName == "TransOver") return WordRibbon.ConvertImage.Convert(k14Word2010AddIn.Properties.Resources.TransOver);
            if (resourceName == "SendToTA") return WordRibbon.ConvertImage.Convert(k14Word2010AddIn.Properties.Resources.SendToTA);
            if (resourceName == "GetFromTA") return WordRibbon.ConvertImage.Convert(k14Word2010AddIn.Properties.Resources.GetFromTA);
            if (resourceName == "DictionaryViewer") return WordRibbon.ConvertImage.Convert(k14Word2010AddIn.Properties.Resources.DictionaryViewer);
            if (resourceName == "SearchTranslation") return WordRibbon.ConvertImage.Convert(k14Word2010AddIn.Properties.Resources.SearchTranslation);
            if (resourceName == "AddinSpeech") return WordRibbon.ConvertImage.Convert(k14Word2010AddIn.Properties.Resources.AddinSpeech);
            if (resourceName == "StyleManager") return WordRibbon.ConvertImage.Convert(k14Word2010AddIn.Properties.Resources.StyleManager);
            if (resourceName == "FontPrefsEditor") return WordRibbon.ConvertImage.Convert(k14Word2010AddIn.Properties.Resources.FontPrefsEditor);
            if (resourceName == "AddinHelp") return WordRibbon.ConvertImage.Convert(k14Word2010AddIn.Properties.Resources.AddinHelp);
            
            return null;
        }

        public int GetSelectEngineCount(IRibbonControl control) {
            return fThisAddin.GetEnginePairCount();
        }
        public int GetSelectedEnginePair(IRibbonControl control) {
            return fThisAddin.GetSelectedEnginePair();
        }
        public string GetSelectEngineItemID(IRibbonControl control, int index) {
            // The index is formatted with at least two digits: 5 gives "K16_Engie05", 12 gives
            // "K16_Engie12" and 123 gives "K16_Engie123".
            return fEnginePairItemID + index.ToString("d2");
        }
        public string GetSelectEngineItemLabel(IRibbonControl control, int index) {
            return fThisAddin.GetEnginePairName(index);
        }

        public int GetSelectSourceCount(IRibbonControl control) {
            return fThisAddin.GetEngineSourceCount();
        }
        public int GetSelectedEngineSource(IRibbonControl control) {
            return fThisAddin.GetSelectedEngineSource();
        }
        public string GetSelectSourceItemID(IRibbonControl control, int index) {
            return fEngineSourceItemID + index.ToString("d2");
        }
        public string GetSelectSourceItemLabel(IRibbonControl control, int index) {
            return fThisAddin.GetEngineSourceName(index);
        }

        public int GetSelectTargetCount(IRibbonControl control) {
            return fThisAddin.GetEngineTargetCount();
        }
        public int GetSelectedEngineTarget(IRibbonControl control) {
            return fThisAddin.GetSelectedEngineTarget();
        }
        public string GetSelectTargetItemID(IRibbonControl control, int index) {
            return fEngineTargetItemID + index.ToString("d2");
        }
        public string GetSelectTargetItemLabel(IRibbonControl control, int index) {
            return fThisAddin.GetEngineTargetName(index);
        }

        /// <summary>
        /// Styles are reinitialized every time Office asks for this count, so the list is rebuilt
        /// whenever the control is re-queried.
        /// </summary>
        public int GetEngineStyleCount(IRibbonControl control)
        {
            fThisAddin.InitializeStyles();
            return fThisAddin.GetEngineStyleCount();
        }
        public int GetSelectedEngineStyle(IRibbonControl control) {
            return fThisAddin.GetSelectedEngineStyle();
        }
        public string GetEngineStyleItemID(IRibbonControl control, int index) {
            return fEngineStyleItemID + index.ToString("d2");
        }
        public string GetEngineStyleItemLabel(IRibbonControl control, int index) {
                return fThisAddin.GetEngineStyleName(index); 
        }

        /// <summary>
        /// Reads the count without reinitializing styles, so it reflects the last InitializeStyles
        /// call; zero styles disables the control.
        /// </summary>
        public bool GetEngineStyleEnabled(IRibbonControl control) {
            if (fThisAddin.GetEngineStyleCount() == 0) return false;
            return true; 
        }
        public bool GetButtonEnabled(IRibbonControl control)
        {
            // Asks ThisAddIn on each call rather than reading IsEngineEnable.
            return fThisAddin.IsEngineAvailable();
        }
        public bool GetAddinSpeechEnabled(IRibbonControl control)
        {
            return fThisAddin.IsAgentSpeech();
        }
        /// <summary>
        /// Each of the three selection handlers stores the new index in ThisAddIn first, so
        /// ChangeEnginePair sees the updated availability.
        /// </summary>
        public void OnSelectEngine(IRibbonControl control, string selectedId, int selectedIndex) {
            fThisAddin.SetEnginePairIndex(selectedIndex);
            ChangeEnginePair();
        }
        public void OnSelectSource(IRibbonControl control, string selectedId, int selectedIndex) {
            fThisAddin.SetEngineSourceIndex(selectedIndex);
            ChangeEnginePair();
        }
        public void OnSelectTarget(IRibbonControl control, string selectedId, int selectedIndex) {
            fThisAddin.SetEngineTargetIndex(selectedIndex);
            ChangeEnginePair();
        }
        /// <summary>
        /// Changing the style does not call ChangeEnginePair, so no controls are invalidated.
        /// </summary>
        public void OnSelectStyle(IRibbonControl control, string selectedId, int selectedIndex) {
            fThisAddin.SetEngineStyleIndex(selectedIndex);
        }
        public void OnTranslationOverwrite(IRibbonControl control) {
            fThisAddin.TranslationOverwrite();
        }
        public void OnTranslationInsert(IRibbonControl control) {
            fThisAddin.TranslationInsert();
        }
        public void OnSendToTA(IRibbonControl control) {
            fThisAddin.SendToTA();
        }
        public void OnGetFromTA(IRibbonControl control) {
            fThisAddin.GetFromTA();
        }
        public void OnDictionaryViewer(IRibbonControl control) {
            fThisAddin.LaunchDictionaryViewer();
        }
        public void OnSearchTranslation(IRibbonControl control) {
            fThisAddin.LaunchSearchTranslation();
        }
        public void OnAddinSpeech(IRibbonControl control) {
            fThisAddin.LaunchAddinSpeech();
        }
        public void OnStyleManager(IRibbonControl control) {
            fThisAddin.LaunchStyleManager();
        }
        public void OnFontPrefsEditor(IRibbonControl control) {
            fThisAddin.LaunchFontPrefsEditor();
        }
        public void OnAddinHelp(IRibbonControl control)
        {
            fThisAddin.LaunchHtmlHelp();
        }

        /// <summary>
        /// The control K16_SelectStyle is invalidated on every change. The seven action buttons are
        /// invalidated only when availability differs from IsEngineEnable. For example, if
        /// IsEngineEnable was true and the new pair reports false, all seven are refreshed and the
        /// field becomes false. A second change that keeps it false refreshes only K16_SelectStyle.
        /// </summary>
        private void ChangeEnginePair() {
            ribbon.InvalidateControl(fSelectStyleItemID);

            bool NowEnable = fThisAddin.IsEngineAvailable();
            if (IsEngineEnable != NowEnable) {
                ribbon.InvalidateControl(fTranslation1OverwriteItemID);
                ribbon.InvalidateControl(fTranslationInsertItemID);
                ribbon.InvalidateControl(fSendToTAItemID);
                ribbon.InvalidateControl(fGetFromTAItemID);
                ribbon.InvalidateControl(fDictionaryViewerItemID);
                ribbon.InvalidateControl(fSearchTranslationItemID);
                ribbon.InvalidateControl(fStyleManagerItemID);
                IsEngineEnable = NowEnable;
            }
        }
        /// <summary>
        /// Scans every manifest resource name in the executing assembly, compares each one to the
        /// requested name ignoring case, reads the first match to the end as text, and returns null
        /// when none match.
        /// </summary>
        private static string GetResourceText(string resourceName) {

            Assembly asm = Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            for (int i = 0; i < resourceNames.Length; ++i) {
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0) {
                    using (StreamReader resourceReader = new StreamReader(asm.GetManifestResourceStream(resourceNames[i]))) {
                        if (resourceReader != null) {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }
    }
}
