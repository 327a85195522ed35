/*
 * Hosts the translation add-in in Excel: it connects to the Excel application through the VSTO
 * runtime, hands Office the ribbon object and carries out the commands the ribbon sends.
 * RequestService creates the shared library object before the ribbon, so each ribbon query or
 * selection becomes a call on that object, which holds the engine, style and option state.
 * Translation walks the selected rectangle cell by cell and either replaces each cell's text or
 * appends the translation on a new line. The other commands pass selected text to the library's
 * tools, and engine state is saved on shutdown.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.VisualStudio.Tools.Applications;
using Microsoft.Office.Tools;
using Microsoft.Office.Core;
using Microsoft.Win32;
using LVXHELPERLib;
using AddinCommonLibrary;
using OfficeHelperLibrary;

namespace Excel2007AddIn
{
    /// <summary>
    /// The VSTO runtime creates this object and drives it through Initialize, FinishInitialization
    /// and InitializeDataBindings, in that order.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(0)]
    [global::System.Security.Permissions.PermissionSetAttribute(global::System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed class ThisAddIn : Microsoft.Office.Tools.AddIn, global::Microsoft.VisualStudio.Tools.Applications.Runtime.IStartup
	{
		#region コリャ2015 For VSTOの定数
		private const string lvxAddinName				= "コリャ英和！2015 for Excel 2007";
		/// <summary>
		/// The same subkey is used to load engine status in LoadSettings and to save it in
		/// ThisAddIn_Shutdown.
		/// </summary>
		private const string fRegistrySubkey            = "Excel 2007";

        private const string fHtmlHelpFile              = @"\K16ad_excel.chm";
		private const string fHelpContents				= @"html/office/excel/top_2007.htm";

		/// <summary>
		/// Character codes that AdjustTextString handles one by one; every other code below a space
		/// is dropped.
		/// </summary>
		private const int	lvxCodeInlineShape			= 1;
		private const int	lvxCodeFootnote				= 2;
		private const int	lvxCodeComment				= 5;
		private const int	lvxCodeTAB					= (int)'\t';
		private const int	lvxCodeCR					= 11;
		private const int	lvxCodeCRLF					= 13;
		#endregion

		#region VSTO内部変数
        /// <summary>
        /// Created in InitializeControls, bracketed by BeginInitialization and EndInitialization,
        /// and disposed in OnShutdown.
        /// </summary>
        internal Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPanes;
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::Microsoft.VisualStudio.Tools.Applications.Runtime.IRuntimeServiceProvider RuntimeCallback;
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::Microsoft.VisualStudio.Tools.Applications.Runtime.IHostItemProvider HostItemHost;
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::Microsoft.VisualStudio.Tools.Applications.Runtime.ICachedDataProvider DataHost;
        /// <summary>
        /// Set in Initialize from the host object provider; each worksheet operation goes through
        /// it.
        /// </summary>
        internal Microsoft.Office.Interop.Excel.Application Application;

        private object missing = System.Type.Missing;		// Missing value
		#endregion

		#region コリャ2015 For VSTO内部変数
		/// <summary>
		/// Created once, the first time Office requests the ribbon service.
		/// </summary>
		private ExcelRibbon					ribbon;                         // リボンボタン制御クラス
		/// <summary>
		/// Created together with the ribbon in RequestService; every engine, style and launch call
		/// depends on it, so none of them can run before Office has requested the ribbon.
		/// </summary>
		private CommonLibrary				AddinLib;						// AD2004 操作クラス

		private LVXHELPERLib.XlateHelperClass			fXlateHelper;			// KoryaOtakuヘルパクラス
		private TranslatorAssistantLib.TranslationAssistantApplicationClass 
												fTranslatorAssistant;	// TA起動用
		/// <summary>
		/// Replaced by a new instance each time TranslationOverwrite or TranslationInsert runs;
		/// Translation uses it and needs it set beforehand.
		/// </summary>
		private OfficeHelperLib						fOfficeHelper;			// WordApp操作補助クラス

		/// <summary>
		/// Filled by TargetRect or set directly by Translation, then read by ErrorMsgDisplay to
		/// choose the message.
		/// </summary>
		private long									fGlobalErrorId;			// 最後に起きたエラー


		/// <summary>
		/// Both font names are fetched from the library at the start of every translation run and
		/// applied by OneTranslate to the cells it writes.
		/// </summary>
		private string	m_strSrcFont;		// 同じ書式の翻訳文を統一したフォント指定		訳文
		private string	m_strDstFont;		// 同じ書式の翻訳文を統一したフォント指定		翻訳
		#endregion

		#region 拡張機能にて自動生成されたコード

        /// <summary>
        /// Constructor for the add-in object.
        /// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public ThisAddIn(global::Microsoft.VisualStudio.Tools.Applications.Runtime.IRuntimeServiceProvider RuntimeCallback)
            :
                base(((global::Microsoft.VisualStudio.Tools.Applications.Runtime.IHostItemProvider)(RuntimeCallback.GetService(typeof(global::Microsoft.VisualStudio.Tools.Applications.Runtime.IHostItemProvider)))), RuntimeCallback, "AddIn", null, "ThisAddIn")
        {
            // Only the service provider is kept here; the other host services are fetched in
            // Initialize.
            this.RuntimeCallback = RuntimeCallback;
        }

		/// <summary>
		/// Initializes the internal data structures of the add-in project.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void Initialize() {
            // The host object provider must be fetched before the Application object is requested
            // through it.
            this.HostItemHost = ((global::Microsoft.VisualStudio.Tools.Applications.Runtime.IHostItemProvider)(this.RuntimeCallback.GetService(typeof(global::Microsoft.VisualStudio.Tools.Applications.Runtime.IHostItemProvider))));
            this.DataHost = ((global::Microsoft.VisualStudio.Tools.Applications.Runtime.ICachedDataProvider)(this.RuntimeCallback.GetService(typeof(global::Microsoft.VisualStudio.Tools.Applications.Runtime.ICachedDataProvider))));
            object temp0 = null;
            this.HostItemHost.GetHostObject("Microsoft.Office.Interop.Excel.Application", "Application", out temp0);
            this.Application = ((global::Microsoft.Office.Interop.Excel.Application)(temp0));
            // Globals accepts this assignment only once, so a second Initialize on any instance
            // would throw.
            Globals.ThisAddIn = this;
			System.Windows.Forms.Application.EnableVisualStyles();
			// CustomTaskPanes is created in InitializeControls, which must come before
			// BeginInitialization calls its BeginInit.
			InitializeCachedData();			InitializeControls();
			InitializeComponents();			InitializeData();
			BeginInitialization();
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void FinishInitialization()
        {
			// Event handlers are wired before OnStartup, so the Shutdown handler that saves engine
			// status is in place from the start.
			this.InternalStartup();
			this.OnStartup();
		}

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void InitializeDataBindings()
        {
            // EndInitialization closes the BeginInit calls opened by BeginInitialization.
            this.BindToData();
            this.EndInitialization();
        }        

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
        public override void OnShutdown() {
			this.CustomTaskPanes.Dispose();
			base.OnShutdown();
		}

	
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void InitializeCachedData() {
			// Without a cached-data provider there is nothing to restore, so the step is skipped.
			if ((this.DataHost == null)) {
				return;
			}
			if (this.DataHost.IsCacheInitialized) {
				this.DataHost.FillCachedData(this);
			}
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeData() {
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
        private void BindToData() {
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
        private void StartCaching(string MemberName) {
			this.DataHost.StartCaching(this, MemberName);
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
        private void StopCaching(string MemberName) {
			this.DataHost.StopCaching(this, MemberName);
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
        private bool IsCached(string MemberName) {
			return this.DataHost.IsCached(this, MemberName);
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		private void BeginInitialization() {
			this.BeginInit();
			this.CustomTaskPanes.BeginInit();
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		private void EndInitialization() {
			this.CustomTaskPanes.EndInit();
			this.EndInit();
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		private void InitializeControls() {
            this.CustomTaskPanes = new Microsoft.Office.Tools.CustomTaskPaneCollection(this.HostItemHost, this.RuntimeCallback, "CustomTaskPanes", this, "CustomTaskPanes");
        }
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		private void InitializeComponents() {
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		private bool NeedsFill(string MemberName) {
			return this.DataHost.NeedsFill(this, MemberName);
		}

        // リボン用対応
		protected override System.Object RequestService(System.Guid serviceGuid)
		{	// 必要ならこの上にそのほかのサービスについて追記

			// リボンの拡張を要求
			if (serviceGuid == typeof(Microsoft.Office.Core.IRibbonExtensibility).GUID)
			{
				// The library objects are created before ExcelRibbon because its constructor
				// immediately loads settings and builds the engine lists through AddinLib; later
				// requests return the same ribbon.
				if (ribbon == null)
				{	// リボンボタンの実装だけやっているので、 そのほかのクラスをコンストラクトする
					// こちらではOffice関係の前準備
					fXlateHelper = new LVXHELPERLib.XlateHelperClass();
					// ここにはコリャ2004関係の前準備
					AddinLib = new CommonLibrary();

					this.ribbon = new Excel2007AddIn.ExcelRibbon(this);
				}
				return ribbon;
			}

			// それ以外のサービスの場合は自分で探す
			return base.RequestService(serviceGuid);
		}

	
        /// <summary>
		/// メソッド ThisAddIn_Startup は、欠落した場合、Visual Studio.NET デザイナーによって追加します。
		/// </summary>
        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
		}

        /// <summary>
		/// メソッド ThisAddIn_Shutdown は、欠落した場合、Visual Studio.NET デザイナーによって追加します。
		/// </summary>
        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
			// Runs when Excel shuts the add-in down and writes the current engine selection back
			// under the subkey LoadSettings read from.
			AddinLib.SaveEngineStatus(fRegistrySubkey);
		}

        // スタートアップ・シャットダウンのイベントハンドラ登録
        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }

		#endregion


		#region private
        // 文書が開かれているか？
		private bool IsDocumentOpen()
		{
			// A workbook counts as open whenever Excel reports an active one.
			return (Application.ActiveWorkbook == null) ? false : true;
		}

        // 選択された文字列を返す
		private string GetSelectedText()
        {
			string	strText = "";

			if (! IsDocumentOpen())
				return "";
	
			// Only the active cell is read, whatever the size of the selection; the result is null
			// when that cell is empty.
			strText = Application.ActiveCell.Value2?.ToString();

            return strText;
        }

        // 選択された文字列を返す
        private string GetSelectedTextforSpeech()
        {
			string	strText = "";
		
			if (! IsDocumentOpen())
				return strText;

			// A single-cell selection activates that cell and returns its value; a larger one
			// joins every non-empty cell value, each followed by a blank line, so cells "a" and
			// "b" give "a\n\nb\n\n".
			Microsoft.Office.Interop.Excel.Range myRange = (Microsoft.Office.Interop.Excel.Range)Application.Selection;
			if( myRange.Count == 1 ){
				Microsoft.Office.Interop.Excel.Range oneRange = (Microsoft.Office.Interop.Excel.Range)myRange.Areas[1];
				if( oneRange.Count == 1 ){
					oneRange.Activate();
					strText = oneRange.Value2?.ToString();
				}
			}else{
				foreach (Microsoft.Office.Interop.Excel.Range rng in myRange) 
				{
					if (rng.Value2 != null)
					{ 	
						if( rng.Value2.ToString().Length > 0 )
						{    
							strText = strText + rng.Value2.ToString() + "\n\n";
						}    
					}
				}
			}
		
			return strText;
		}
		#endregion


		#region リボンとのやりとり部分
		/// <summary>
        ///エンジン設定関係
        /// </summary>
		public bool LoadSettings()
        {
			// Reads the saved engine status for this host's subkey.
			AddinLib.LoadEngineStatus(fRegistrySubkey);
			return true;
        }

        public bool InitializeEngines()
        {
            return AddinLib.InitializeEngines(false) ;
        }

		public bool InitializeStyles()
		{
			return AddinLib.InitializeStyles();
		}

		public bool IsEngineAvailable()
        {	// TRANSLATE.DLLが存在しないときは falseでリボンを押せないようにする
			// When this is false, GetButtonEnabled disables the translation buttons on the ribbon.
			return AddinLib.EngineAvailable;
        }

		public bool IsAgentSpeech()
		{	// エージェント音声を利用できる条件を公開する
			return AddinLib.AgentSpeechEnabled;
		}


		/// <summary>
        ///翻訳実行関係
        /// </summary>
		private void ErrorMsgDisplay()
		{
			string		strMessage;

			// Codes 0 through 9 have their own message; any other value falls to the generic
			// message.
			switch (fGlobalErrorId)
			{
			case 0:
				strMessage = "ブックが開いていません";
				break;
			case 1:
				strMessage = "何も選択されていません";
				break;
			case 2:
				strMessage = "選択範囲内に翻訳対象がありません";
				break;
			case 3:
                strMessage = "文字だけ選択してください。";
				break;
			case 4:
				strMessage = "対象不明な選択。翻訳できません";
				break;
			case 5:
				strMessage = "翻訳エンジン初期化できません";
				break;
			case 6:
				strMessage = "翻訳中にエラーが発生しました";
				break;
			case 7:
				strMessage = "ユーザにより中断されました";
				break;
			case 8:
				strMessage = "選択範囲が複数存在しています";
				break;
			case 9:
				strMessage = "翻訳対象となる選択範囲が広すぎます";
				break;
			default:
				strMessage = "原因不明エラー";
				break;
			}

			MessageBox.Show(strMessage, lvxAddinName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		// １つだけ翻訳する
		private bool OneTranslate(Microsoft.Office.Interop.Excel.Range TargetCell, bool bInsert)
		{
			// Returning false here is what ends the whole run in Translation when the user
			// cancels.
			if (AddinLib.IsCancel())
			{
				return false;
			}
	
			string strSrcText = null, strDstText = null;

			//  初期化
            if (TargetCell.Value2 != null)
            {
                strSrcText = TargetCell.Value2.ToString();
            }

			//  翻訳開始
			if (strSrcText != null && strSrcText.Length > 0)
			{
				// The call waits for the translation before the cell is written.
				strDstText = AddinLib.SyncTranslate(strSrcText);

				//  結果のセットアップ
				if (bInsert == false)
				{
                    // 結果挿入
					TargetCell.Value2 = strDstText;
					// Overwrite mode replaces the cell text and sets the translation font on the
					// whole cell.
					TargetCell.Font.Name = m_strDstFont;
				}
				else
				{	// 改行挿入 - フォント書式設定
					// Insert mode writes the source, a newline, then the translation, and sets a
					// font on each part; Characters is 1-based, so for source "abc" and
					// translation "xy" the source is characters 1 to 3, the newline is 4 and the
					// translation starts at 5 for 2 characters.
					long	lngSrcLength, lngDstLength;
                    Excel.Characters target;
					lngSrcLength = strSrcText.Length;
					lngDstLength = strDstText.Length;
                    TargetCell.Value2 = strSrcText + "\n" + strDstText;
                    target = TargetCell.get_Characters(1, lngSrcLength);
					target.Font.Name = m_strSrcFont;
                    target = TargetCell.get_Characters(lngSrcLength + 2, lngDstLength);
					target.Font.Name = m_strDstFont;
				}
			}

			return true;
		}

        /// <summary>
        /// Translates the selected rectangle row by row, and within each row column by column,
        /// reporting the first failed check through ErrorMsgDisplay and returning false; a user
        /// cancel still returns true.
        /// </summary>
        private bool Translation(bool bInsert)
        {
            Microsoft.Office.Interop.Excel.Worksheet ws;
            Microsoft.Office.Interop.Excel.Range selection, usedRange, target;

            double  s1, s2, e1, e2;
            long    ls1, ls2, le1, le2;
            long    y, x;
            bool    bCanceled = false;
            s1 = s2 = e1 = e2 = 1;
            ls1 = ls2 = le1 = le2 = 1;

            // 検査１
            if (!IsDocumentOpen())
            {
				fGlobalErrorId = 0;		// ブックが開いていない
                ErrorMsgDisplay();
                return false;
            }

			// 初期化
            ws = (Microsoft.Office.Interop.Excel.Worksheet)Application.ActiveSheet;
            selection = (Microsoft.Office.Interop.Excel.Range)Application.Selection;
			usedRange = ws.UsedRange;

			// TargetRect fills the row bounds s1 and e1, the column bounds s2 and e2 and, when it
			// returns 0, the error code shown next.
			long	lngResult = fOfficeHelper.TargetRect(ref Application, ref selection, ref usedRange, ref s1, ref s2, ref e1, ref e2, ref fGlobalErrorId);
			if (lngResult == 0)
			{
				ErrorMsgDisplay();
				return false;
			}
	
			m_strSrcFont = "";
			m_strDstFont = "";
			AddinLib.GetSharedFontName(out m_strSrcFont, out m_strDstFont);

            //  キャンセルダイアログ定義
			AddinLib.ShowCancelDialog();

            // ターゲット範囲を絞る
			ls1 = (long)s1;		// 1 origin
			ls2 = (long)s2;		// 1 origin
			le1 = (long)e1;		// 1 origin
			le2 = (long)e2;		// 1 origin

			// The dialog is hidden even when a cell's translation or write throws.
			try
			{
				for (y = ls1 ; y <= le1 && !bCanceled ; ++y)
				{
					// Indices are relative to the selection's top-left cell; the first cell of
					// each row is activated before that row is translated.
					target = (Microsoft.Office.Interop.Excel.Range)selection.Item[y, ls2];
					target.Activate();

					for (x = ls2 ; x <= le2 ; ++x)
					{
                        target = (Microsoft.Office.Interop.Excel.Range)selection.Item[y, x];
                        // A cancel leaves the inner loop here, and the outer loop condition stops
                        // the remaining rows.
                        if (!OneTranslate(target, bInsert))
                        {
                            bCanceled = true;
                            break;
                        }
                    }
                }
			}
			finally
			{
				// Hiding the dialog in finally keeps it from staying open if a cell translation or
				// write throws.
				AddinLib.HideCancelDialog();
			}

            return true;
        }

        // エンジン一覧数の取得
        public int GetEnginePairCount()
        {
            return AddinLib.EnginePairCount;
        }

        // エンジン一覧i番目のエンジン名取得
        public string GetEnginePairName(int index)
        {
            return AddinLib.GetEnginePairName(index);
        }

        // 選択エンジンの取得
        public int GetSelectedEnginePair()
        {
            return AddinLib.SelectedEnginePair;
        }

        // エンジン名の設定
        public void SetEnginePairIndex(int selectedIndex)
        {
            AddinLib.SetEnginePairIndex(selectedIndex);
        }

        // エンジンペア一覧数の取得
        public int GetEngineSourceCount()
        {
            return AddinLib.EngineSourceCount;
        }

        // エンジンペア一覧i番目の名前取得
        public string GetEngineSourceName(int index)
        {
            return AddinLib.GetEngineSourceName(index);
        }

        // 選択エンジンペアの取得
        public int GetSelectedEngineSource()
        {
            return AddinLib.SelectedEngineSource;
        }

        // エンジンペアのインデックス指定
        public void SetEngineSourceIndex(int selectedIndex)
        {
            AddinLib.SetEngineSourceIndex(selectedIndex);
        }

        // エンジンペア一覧数の取得
        public int GetEngineTargetCount()
        {
            return AddinLib.EngineTargetCount;
        }

        // エンジンペア一覧i番目の名前取得
        public string GetEngineTargetName(int index)
        {
            return AddinLib.GetEngineTargetName(index);
        }

        // 選択エンジンペアの取得
        public int GetSelectedEngineTarget()
        {
            return AddinLib.SelectedEngineTarget;
        }

        // エンジンペアのインデックス指定
        public void SetEngineTargetIndex(int selectedIndex)
        {
            AddinLib.SetEngineTargetIndex(selectedIndex);
        }

		// スタイル一覧数の取得
		public int GetEngineStyleCount()
		{
			return AddinLib.EngineStyleCount;
		}

		// スタイル一覧i番目のスタイル名取得
		public string GetEngineStyleName(int index)
		{
			return AddinLib.GetEngineStyleName(index);
		}

		// 選択スタイルの取得
		public int GetSelectedEngineStyle()
		{
			return AddinLib.SelectedEngineStyle;
		}

		// スタイル名の設定
		public void SetEngineStyleIndex(int selectedIndex)
		{
			AddinLib.SetEngineStyleIndex(selectedIndex);
		}

        /// <summary>
        /// Any exception, including one from creating the helper, returns false without a message
        /// to the user.
        /// </summary>
        public bool TranslationOverwrite()
        {
            try
            {
                fOfficeHelper = new OfficeHelperLibrary.OfficeHelperLib();
                return Translation(false);
            }
            catch
            {
                return false;
            }
        }

        public bool TranslationInsert()
        {
            try
            {
                fOfficeHelper = new OfficeHelperLibrary.OfficeHelperLib();
                return Translation(true);
            }
            catch
            {
                return false;
            }
        }

        // TAに送る
        private string AdjustTextString(string src)
        {
			// Keeps characters at or above a space, turns codes 11 and 13 into "\n" and a tab into
			// a space, and drops every other control character, so "a\tb\rc" becomes "a b\nc" and
			// "a\nb" becomes "ab".
			string		  	strResult = "";
      
		    try
		    {
				if (src != null)
				{
			
					int iLength = src.Length;
					for (int i = 0 ; i < iLength; i++)
					{
						char	 chCodeValue = src[i];
						string strValue;

						if (chCodeValue >= ' ')
						{
							strValue = new string(chCodeValue, 1);
						}
						else if (chCodeValue == lvxCodeCR)
						{
							strValue = "\n";			// 2004
						}
						else if (chCodeValue == lvxCodeTAB)
						{
							strValue = " ";			// 2004
						}
						else if (chCodeValue == lvxCodeCRLF)
						{
							strValue = "\n";
						}
						else if (chCodeValue == lvxCodeInlineShape)
						{
							strValue = "";
						}
						else if (chCodeValue == lvxCodeFootnote)
						{
							strValue = "";
						}
						else if (chCodeValue == lvxCodeComment)
						{
							strValue = "";
						}
						else
						{
							strValue = "";
						}
						strResult += strValue;
					}
				}
			}
			catch
			{
			}

			return strResult;
		}


		// メニューオプションの内蔵機能呼び出し
		public bool SendToTA()
        {
            try
            {
                // With no workbook open nothing is sent, and the call still reports success.
                if (!IsDocumentOpen())
                    return true;

                // Only the active cell's text is sent, cleaned by AdjustTextString; a null cell
                // value gives an empty string.
                string srcText = AdjustTextString(GetSelectedText());

                // インスタンス生成
                if (fTranslatorAssistant == null)
                    fTranslatorAssistant = new TranslatorAssistantLib.TranslationAssistantApplicationClass();

                // 起動とコピー
                fXlateHelper.LaunchKoryaAppletEx(AddinLib.TranslationAssistantProgID, 0, 
					srcText, AddinLib.CurrentEnginePair, AddinLib.CurrentEngineStyle);

            }
            catch
            {
                return false;
            }
            return true;
        }

		// メニューオプションの内蔵機能呼び出し
		public bool LaunchTranslationViewer()
        {
			string strText = GetSelectedText();
			
			return AddinLib.LaunchTranslationViewer(strText);
		}

		// メニューオプションの内蔵機能呼び出し
		public bool LaunchDictionaryViewer()
        {
			string strText = GetSelectedText();

			return AddinLib.LaunchDictionaryViewer(strText);
        }

		// メニューオプションの内蔵機能呼び出し
		public bool LaunchSearchTranslation()
        {
			string strText = GetSelectedText();

			return AddinLib.LaunchSearchTranslation(strText);
        }

		// メニューオプションの内蔵機能呼び出し
		public bool LaunchAddinSpeech()
        {
			// Speech takes the whole selection, not just the active cell like the other launchers.
			string strText = GetSelectedTextforSpeech();

			return AddinLib.LaunchAddinSpeech(strText);
        }

		// メニューオプションの内蔵機能呼び出し
		public bool LaunchStyleManager()
		{
			// The style manager always gets an empty string, whatever is selected.
			string strText = "";

			return AddinLib.LaunchStyleManager(strText);
		}


		// メニューオプションの外部呼び出し
		public bool LaunchHtmlHelp()
		{
			// Passes the help file name constant and the page path inside it; the library decides
			// how to open them.
			return AddinLib.LaunchHtmlHelp(fHtmlHelpFile, fHelpContents);
		}
		#endregion
	}


	/// <summary>
	/// Gives static access to the running add-in; Initialize sets it, and the value can be set only
	/// once.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	internal sealed class Globals
	{
		#region préprocesseur
		private static ThisAddIn _ThisAddIn;

        internal static ThisAddIn ThisAddIn
        {
            get
            {
                return _ThisAddIn;
            }
            set
            {
                // The first assignment is stored; any later one throws NotSupportedException, even
                // when it repeats the same instance.
                if ((_ThisAddIn == null))
                {
                    _ThisAddIn = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
		#endregion
	}
}
