/*
 * Supplies Excel's ribbon with its XML and answers the ribbon's callbacks by forwarding each one
 * to the add-in object passed to the constructor. The constructor loads settings and builds the
 * engine and style lists before Excel asks for the XML, so GetCustomUI can already see how many
 * engine pairs exist. Excel then calls OnLoad, whose handle ChangeEnginePair needs in order to
 * invalidate controls. Dropdown callbacks read counts, labels and selected indices from the
 * add-in; selection callbacks write the new index back and then refresh the controls that depend
 * on it.
 */
using System;
using System.Reflection;
using Microsoft.Office.Core;
using stdole;



namespace Excel2007AddIn
{
	/// <summary>
	/// Office reaches GetCustomUI and every callback through COM, using the method names written in
	/// the ribbon XML, so the class must stay COM-visible and those method names must not change.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]
	public class ExcelRibbon : Microsoft.Office.Core.IRibbonExtensibility 
	{
		#region 定数
		// メニュー制約用の定数 文字列は必ず2バイトで統一した数字が必要
		// リボンの処理先と制約ファイルの処理先は同じにする
		private const string fXmlReplaceString				= "###SELECT_ENGINE_PAIR###";			// 置換キーワード

		/// <summary>
		/// These are manifest resource names; GetResourceText matches them against the assembly's
		/// resources without regard to case.
		/// </summary>
		private const string fExcelXMLBaseFile				= "Excel2007AddIn.ExcelRibbon.xml";		// 基本リボンメニュー定義ファイル名
		/// <summary>
		/// Spliced in when the add-in reports at most two engine pairs.
		/// </summary>
		private const string fExcelXMLBIFile				= "Excel2007AddIn.ExcelEngine_BI.xml";	// 日英2通りのみ　リボンメニュー定義ファイル名
		/// <summary>
		/// Spliced in when the add-in reports more than two engine pairs.
		/// </summary>
		private const string fExcelXMLMLFile				= "Excel2007AddIn.ExcelEngine_ML.xml";	// 多言語			リボンメニュー定義ファイル名

		// リボン制御用
		private const string fEnginePairItemID				= "K16_Engie";							// エンジン制御必須項目
		/// <summary>
		/// Item-ID prefixes: the matching Get...ItemID callback appends the item index as at least
		/// two digits, so item 3 of the source list gets the ID K16_Source03.
		/// </summary>
		private const string fEngineSourceItemID			= "K16_Source";							// エンジン制御必須項目
		private const string fEngineTargetItemID			= "K16_Target";							// エンジン制御必須項目
		private const string fEngineStyleItemID				= "K16_Style";							// エンジン制御必須項目
		private const string fSelectStyleItemID				= "K16_SelectStyle";					// スタイル選択項目

		/// <summary>
		/// ChangeEnginePair invalidates these six IDs when engine availability changes, so Office
		/// asks GetButtonEnabled again for each of them.
		/// </summary>
		private const string fTranslation1OverwriteItemID	= "K16_Translation1Overwrite";			// 翻訳ボタン制御必須項目
		private const string fTranslationInsertItemID		= "K16_TranslationInsert";				// 翻訳ボタン制御必須項目
		private const string fSendToTAItemID				= "K16_SendToTA";						// 翻訳ボタン制御必須項目
		private const string fDictionaryViewerItemID		= "K16_DictionaryViewer";				// 翻訳ボタン制御必須項目
		private const string fSearchTranslationItemID		= "K16_SearchTranslation";				// 翻訳ボタン制御必須項目
		private const string fStyleManagerItemID			= "K16_StyleManager";					// 翻訳ボタン制御必須項目
		#endregion

        /// <summary>
        /// Serves the ribbon's icons by image id through getImages.
        /// </summary>
        internal ResourceManager	rmManager = new ResourceManager();
		/// <summary>
		/// Null until Office calls OnLoad; ChangeEnginePair uses it and so relies on OnLoad having
		/// run first.
		/// </summary>
		private Microsoft.Office.Core.IRibbonUI ribbon;          // リボンUIハンドラ
		private Excel2007AddIn.ThisAddIn fThisAddin;             // メインメニュークラス
		/// <summary>
		/// Engine availability as last shown on the ribbon; ChangeEnginePair compares it with the
		/// current value to decide whether the buttons must be refreshed.
		/// </summary>
		private bool IsEngineEnable;
                        
        // プロシジャ
		public ExcelRibbon(ThisAddIn addin)
		{
			// Excelメニュークラス定義
			fThisAddin = addin;

            // エンジン制御情報の初期化
            fThisAddin.LoadSettings();
            // Settings are loaded first so the engine and style lists are built from the saved
            // selection.
            fThisAddin.InitializeEngines();
			fThisAddin.InitializeStyles();

			// エンジンが使用可能か
			IsEngineEnable = fThisAddin.IsEngineAvailable();
		}

		#region IRibbonExtensibility メンバ

		/// <summary>
		/// Loads all three XML resources, then splices one engine XML into the placeholder of the
		/// base XML: with 2 engine pairs the BI definition goes in, with 3 or more the ML one.
		/// </summary>
		public string GetCustomUI(string ribbonID)
		{	// コールバック間数とリボン定義で定義されているコールバック関数名を照らし合わせて、
			// リボンXMLを返す
			string	strBaseXML = GetResourceText(fExcelXMLBaseFile);		// リボン基本定義
			string	strBIXML = GetResourceText(fExcelXMLBIFile);			// エンジンBI定義			(# replace)
			string	strMLXML = GetResourceText(fExcelXMLMLFile);			// エンジンML定義			(# replace)
			string	strXML;													// 制約されたリボン定義

			if (fThisAddin.GetEnginePairCount() > 2)
			{
				strXML = strBaseXML.Replace(fXmlReplaceString,strMLXML);
			}
			else
			{
				strXML = strBaseXML.Replace(fXmlReplaceString, strBIXML);
			}

            return strXML;
        }

      #endregion

		#region コールバック (ここにリボンUI用コールバックメソッドを作成)
		public void OnLoad(IRibbonUI ribbonUI)
		{
			// Kept so ChangeEnginePair can invalidate controls later.
			ribbon = ribbonUI;
		}

		//  リボンのアイコンをリソースから抜き出して渡す
		public IPictureDisp getImages(string image_id)
		{
			return rmManager.GetImage(image_id);
		}

        // エンジンペア制御
		public int GetSelectEngineCount(IRibbonControl control)
        {
			return fThisAddin.GetEnginePairCount();
        }

		public int GetSelectedEnginePair(IRibbonControl control)
        {
			return fThisAddin.GetSelectedEnginePair();
        }

        public string GetSelectEngineItemID(IRibbonControl control, int index)
        {
            // "d2" pads to two digits: index 3 gives "03", index 12 gives "12" and index 123 stays
            // "123".
            return fEnginePairItemID + index.ToString("d2");
        }

        public string GetSelectEngineItemLabel(IRibbonControl control, int index)
        {
            return fThisAddin.GetEnginePairName(index);
        }

		// エンジン翻訳方向
        public int GetSelectSourceCount(IRibbonControl control)
        {
			return fThisAddin.GetEngineSourceCount();
        }

		public int GetSelectedEngineSource(IRibbonControl control)
        {
			return fThisAddin.GetSelectedEngineSource();
        }

        public string GetSelectSourceItemID(IRibbonControl control, int index)
        {
            return fEngineSourceItemID + index.ToString("d2");
        }

        public string GetSelectSourceItemLabel(IRibbonControl control, int index)
        {
            return fThisAddin.GetEngineSourceName(index);
        }

		// エンジン翻訳方向
        public int GetSelectTargetCount(IRibbonControl control)
        {
			return fThisAddin.GetEngineTargetCount();
        }

		public int GetSelectedEngineTarget(IRibbonControl control)
        {
			return fThisAddin.GetSelectedEngineTarget();
        }

        public string GetSelectTargetItemID(IRibbonControl control, int index)
        {
            return fEngineTargetItemID + index.ToString("d2");
        }

        public string GetSelectTargetItemLabel(IRibbonControl control, int index)
        {
            return fThisAddin.GetEngineTargetName(index);
        }

		// エンジンスタイル
		public int GetEngineStyleCount(IRibbonControl control)
		{
			// Rebuilding the style list each time the count is requested means the style dropdown,
			// once invalidated, lists the styles for the engine settings now selected.
			fThisAddin.InitializeStyles();		// スタイル一覧の再初期化 enableStyleでの使用に対応 (本当はthisAddin側でやるべきだが)
            return fThisAddin.GetEngineStyleCount();
        }

		public int GetSelectedEngineStyle(IRibbonControl control)
        {
			return fThisAddin.GetSelectedEngineStyle();
        }

        public string GetEngineStyleItemID(IRibbonControl control, int index)
        {
            return fEngineStyleItemID + index.ToString("d2");
        }

        public string GetEngineStyleItemLabel(IRibbonControl control, int index)
        {
            return fThisAddin.GetEngineStyleName(index);
        }

		/// <summary>
		/// Disables the style dropdown when the current list has no styles; it reads the count
		/// without rebuilding the list.
		/// </summary>
		public bool GetEngineStyleEnabled(IRibbonControl control)
		{
			if (fThisAddin.GetEngineStyleCount() == 0)
			{
				return false;
			}
			return true;
		}

		// エンジンの状態による動作
		public bool GetButtonEnabled(IRibbonControl control)
        {	// ボタンイネーブルを返す
			// All buttons that use this callback are enabled or disabled together, according to
			// engine availability.
			return fThisAddin.IsEngineAvailable();
        }

		public bool GetAddinSpeechEnabled(IRibbonControl control)
		{	// ボタンイネーブルを返す
			return fThisAddin.IsAgentSpeech();
		}


		// エンジンペア選択項目
		public void OnSelectEngine(IRibbonControl control, string selectedId, int selectedIndex)
        {
			// The index is stored before ChangeEnginePair so that the availability check sees the
			// new selection; the source and target handlers follow the same order.
			fThisAddin.SetEnginePairIndex(selectedIndex);
			ChangeEnginePair();
        }

		// エンジン翻訳方向
        public void OnSelectSource(IRibbonControl control, string selectedId, int selectedIndex)
        {
			fThisAddin.SetEngineSourceIndex(selectedIndex);
			ChangeEnginePair();
        }

		// エンジン翻訳方向
        public void OnSelectTarget(IRibbonControl control, string selectedId, int selectedIndex)
        {
			fThisAddin.SetEngineTargetIndex(selectedIndex);
			ChangeEnginePair();
        }
        
		// スタイルの選択
        public void OnSelectStyle(IRibbonControl control, string selectedId, int selectedIndex)
        {
			// Only stores the index; nothing on the ribbon is invalidated for a style change.
			fThisAddin.SetEngineStyleIndex(selectedIndex);
        }

        // シートを解析して、文節単位に翻訳する
        public void OnTranslationOverwrite(IRibbonControl control)
        {
            fThisAddin.TranslationOverwrite();
        }

        public void OnTranslationInsert(IRibbonControl control)
        {
            fThisAddin.TranslationInsert();
		}

		// 翻訳アシスタントに送る
		public void OnSendToTA(IRibbonControl control)
        {
            fThisAddin.SendToTA();
        }

		// エンジン別ビューアを起動
		public void OnTranslationViewer(IRibbonControl control)
        {
            fThisAddin.LaunchTranslationViewer();
        }

		// エンジン用前方向辞書を起動
		public void OnDictionaryViewer(IRibbonControl control)
        {
            fThisAddin.LaunchDictionaryViewer();
        }

		// エンジンを用いて訳文検索を行う
		public void OnSearchTranslation(IRibbonControl control)
        {
            fThisAddin.LaunchSearchTranslation();
        }

		// 音声読み上げを起動
		public void OnAddinSpeech(IRibbonControl control)
        {
            fThisAddin.LaunchAddinSpeech();
        }

		// スタイルマネージャーを起動する
		public void OnStyleManager(IRibbonControl control)
		{
			fThisAddin.LaunchStyleManager();
		}

		// 訳者メモリヘルプ表示
		public void OnAddinHelp(IRibbonControl control)
        {
            fThisAddin.LaunchHtmlHelp();
        }
 		#endregion

		#region リンクメソッド
		// エンジンペア選択時の動作
		private void ChangeEnginePair()
		{
			// Always invalidated so Office calls GetEngineStyleCount again, which rebuilds the
			// style list for the new selection.
			ribbon.InvalidateControl(fSelectStyleItemID);	// スタイル選択

            // 翻訳不可能なペアを選択された場合は翻訳ボタンを無効にする
			// 一度使用し戻るを選択した場合のみ処理が走る
			bool	isEngineEnable = fThisAddin.IsEngineAvailable();
			// The six buttons are invalidated only when availability has actually changed, and the
			// cached value is then updated so the next change is compared against it.
			if (IsEngineEnable != isEngineEnable)
			{
				ribbon.InvalidateControl(fTranslation1OverwriteItemID);
				ribbon.InvalidateControl(fTranslationInsertItemID);
				ribbon.InvalidateControl(fSendToTAItemID);
				ribbon.InvalidateControl(fDictionaryViewerItemID);
				ribbon.InvalidateControl(fSearchTranslationItemID);
				ribbon.InvalidateControl(fStyleManagerItemID);	
				IsEngineEnable = isEngineEnable;
			}
		}
		#endregion

        #region ジェネレータによって追加されたヘルパー関数
        /// <summary>
        /// Scans the assembly's manifest resource names in order and returns the whole text of the
        /// first one that matches without regard to case; returns null if no name matches.
        /// </summary>
        private static string GetResourceText(string resourceName)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            for (int i = 0; i < resourceNames.Length; ++i)
            {
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (System.IO.StreamReader resourceReader = new System.IO.StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }
		#endregion
    }


}
