/*
 * Word add-in object that VSTO loads. The host calls Initialize, FinishInitialization and
 * InitializeDataBindings in that order, and the first ribbon-extensibility request then builds the
 * engine helpers and the WordRibbon. Most public methods pass straight to the CommonLibrary in
 * AddinLib, so none may run before that request. Translation walks the selected paragraphs,
 * translating each through AddinLib under a cancel dialog, and either replaces each paragraph or
 * inserts the result after it. Other commands send the selection to the Translation Assistant,
 * paste its result back, or launch companion tools. Engine settings are saved at shutdown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Word = Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;
using AddinCommonLibrary;

namespace k14Word2010AddIn
{
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	[global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(0)]
	public sealed class ThisAddIn : Microsoft.Office.Tools.AddIn, global::Microsoft.VisualStudio.Tools.Applications.Runtime.IStartup
	{
		#region コリャ2015 For VSTOの定数
		/// <summary>
		/// Caption of every message box that ErrorMsgDisplay shows.
		/// </summary>
		private const string lvxAddinName				= "コリャ英和！2015 for Word 2010";
		/// <summary>
		/// Subkey under which LoadSettings loads the engine status and the Shutdown handler saves
		/// it.
		/// </summary>
		private const string fRegistrySubkey            = "Word 2010";

		private const string fHtmlHelpFile              = @"\K16ad_word.chm";
		private const string fHelpContents				= @"html/office/word/top_2010.htm";

		/// <summary>
		/// Character codes that AdjustTextString maps when it builds text for the Translation
		/// Assistant; other control codes are dropped.
		/// </summary>
		private const int	lvxCodeTAB					= (int)'\t';
		/// <summary>
		/// Codes 11 and 13 both become a line feed in AdjustTextString; 13 is the carriage return
		/// that ends each Word paragraph.
		/// </summary>
		private const int	lvxCodeCR					= 11;
		private const int	lvxCodeCRLF					= 13;
		#endregion

		#region VSTO内部変数
		private global::Microsoft.VisualStudio.Tools.Applications.Runtime.IRuntimeServiceProvider RuntimeCallback;
		private global::Microsoft.VisualStudio.Tools.Applications.Runtime.IHostItemProvider HostItemHost;
		/// <summary>
		/// Set in Initialize from the host-item provider; every document and selection access goes
		/// through it.
		/// </summary>
		internal Microsoft.Office.Interop.Word.Application Application;
		#endregion

		#region コリャ2015 For VSTO内部変数
		private WordRibbon					ribbon;                         // リボンボタン制御クラス
		/// <summary>
		/// Null until the first ribbon request, and nearly every ribbon-facing method dereferences
		/// it.
		/// </summary>
		private CommonLibrary				AddinLib;						// AD2004 操作クラス

		/// <summary>
		/// Created together with AddinLib on the first ribbon request; SendToTA uses it to launch
		/// the Translation Assistant.
		/// </summary>
		private LVXHELPERLib.XlateHelperClass			fXlateHelper;			// KoryaOtakuヘルパクラス
		private TranslatorAssistantLib.TranslationAssistantApplicationClass
												fTranslatorAssistant;	// TA起動用

		/// <summary>
		/// Set by Translation just before ErrorMsgDisplay reads it.
		/// </summary>
		private long									fGlobalErrorId;			// 最後に起きたエラー

		/// <summary>
		/// Filled per translation run by GetSharedFontName. In insert mode the source paragraphs take
		/// m_strSrcFont, and the translations m_strDstFont.
		/// </summary>
		private string	m_strSrcFont;
		private string	m_strDstFont;
		#endregion

		#region 拡張機能にて自動生成されたコード

		/// <summary>
		/// Constructor for the add-in object: VSTO hands in the host's factory and services.
		/// </summary>
		public ThisAddIn(global::Microsoft.Office.Tools.Word.ApplicationFactory factory, global::Microsoft.VisualStudio.Tools.Applications.Runtime.IRuntimeServiceProvider RuntimeCallback)
			:
				base(((global::Microsoft.VisualStudio.Tools.Applications.Runtime.IHostItemProvider)(RuntimeCallback.GetService(typeof(global::Microsoft.VisualStudio.Tools.Applications.Runtime.IHostItemProvider)))), RuntimeCallback, "AddIn", null, "ThisAddIn")
		{
			Globals.Factory = factory;
			this.RuntimeCallback = RuntimeCallback;
		}

		public void Initialize()
		{
			// Fetches the Word application from the host, publishes this instance as
			// Globals.ThisAddIn, then calls BeginInit; the matching EndInit comes in
			// InitializeDataBindings.
			this.HostItemHost = ((global::Microsoft.VisualStudio.Tools.Applications.Runtime.IHostItemProvider)(this.RuntimeCallback.GetService(typeof(global::Microsoft.VisualStudio.Tools.Applications.Runtime.IHostItemProvider))));
			object temp0 = null;
			this.HostItemHost.GetHostObject("Microsoft.Office.Interop.Word.Application", "Application", out temp0);
			this.Application = ((global::Microsoft.Office.Interop.Word.Application)(temp0));
			Globals.ThisAddIn = this;
			System.Windows.Forms.Application.EnableVisualStyles();
			this.BeginInit();
		}

		public void FinishInitialization()
		{
			// The Startup and Shutdown handlers are attached before OnStartup, so they are in
			// place when it raises Startup.
			this.InternalStartup();
			this.OnStartup();
		}

		public void InitializeDataBindings()
		{
			this.EndInit();
		}

		// リボン用対応
		protected override System.Object RequestService(System.Guid serviceGuid)
		{
			// リボンの拡張を要求
			if (serviceGuid == typeof(Microsoft.Office.Core.IRibbonExtensibility).GUID)
			{
				// Built once, on the first ribbon request. AddinLib must exist before WordRibbon
				// is built, because its constructor loads settings and engines through it.
				if (ribbon == null)
				{
					fXlateHelper = new LVXHELPERLib.XlateHelperClass();
					AddinLib = new CommonLibrary();

					this.ribbon = new WordRibbon(this);
				}
				return ribbon;
			}

			// それ以外のサービスの場合は自分で探す
			return base.RequestService(serviceGuid);
		}

		private void ThisAddIn_Startup(object sender, System.EventArgs e)
		{
		}

		private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
		{
			// Saves under the subkey LoadSettings reads, so the next session restores the choices.
			// AddinLib must already exist here, which holds only after a ribbon request.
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
			// True when at least one document is open, whether or not anything is selected.
			return (Application.Documents.Count == 0) ? false : true;
		}

		// 選択された文字列を返す
		private string GetSelectedText()
		{
			if (! IsDocumentOpen())
				return "";

			// Returns the selection text as Word gives it, control characters included; only
			// SendToTA cleans it.
			return Application.Selection.Text;
		}
		#endregion


		#region リボンとのやりとり部分
		/// <summary>
		///エンジン設定関係
		/// </summary>
		public bool LoadSettings()
		{
			// Returns true whatever LoadEngineStatus does.
			AddinLib.LoadEngineStatus(fRegistrySubkey);
			return true;
		}

		public bool InitializeEngines()
		{
			return AddinLib.InitializeEngines(false);
		}

		public bool InitializeStyles()
		{
			return AddinLib.InitializeStyles();
		}

		public bool IsEngineAvailable()
		{
			return AddinLib.EngineAvailable;
		}

		public bool IsAgentSpeech()
		{
			return AddinLib.AgentSpeechEnabled;
		}


		/// <summary>
		///翻訳実行関係
		/// </summary>
		private void ErrorMsgDisplay()
		{
			string		strMessage;

			// Translation sets 0 (no document) or 1 (empty selection) just before calling; any
			// other value shows the generic message.
			switch (fGlobalErrorId)
			{
			case 0:
				strMessage = "文書が開いていません";
				break;
			case 1:
				strMessage = "何も選択されていません";
				break;
			default:
				strMessage = "原因不明エラー";
				break;
			}

			MessageBox.Show(strMessage, lvxAddinName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		// 段落を１つだけ翻訳する
		private bool OneTranslate(Word.Paragraph paragraph, bool bInsert)
		{
			// Checked before each paragraph, so a cancel takes effect between paragraphs and never
			// inside one. The false return ends Translation's loop.
			if (AddinLib.IsCancel())
			{
				return false;
			}

			string strSrcText = paragraph.Range.Text;

			//  翻訳開始
			if (strSrcText.Length > 0)
			{
				// Synchronous call, so Word waits for the engine on every paragraph.
				string strDstText = AddinLib.SyncTranslate(strSrcText);

				if (bInsert == false)
				{
					// 結果挿入
					paragraph.Range.Text = strDstText;
					// Overwrite mode: the paragraph's own text is replaced and set in the target
					// font.
					paragraph.Range.Font.Name = m_strDstFont;
				}
				else
				{
					// 段落挿入 - フォント書式設定
					paragraph.Range.Font.Name = m_strSrcFont;
					// Insert mode: the source keeps its text in m_strSrcFont, and a new paragraph
					// after it takes the translation in m_strDstFont, so source and translation
					// alternate.
					paragraph.Range.InsertParagraphAfter();
					// Next() is the paragraph just added, because InsertParagraphAfter places it
					// directly after this one.
					Word.Range target = paragraph.Next().Range;
					target.Text = strDstText;
					target.Font.Name = m_strDstFont;
				}
			}

			// Returns true even for empty text, so an empty paragraph doesn't stop the run.
			return true;
		}

		/// <summary>
		/// Translates each paragraph of the selection. The paragraphs are taken before the first
		/// one is translated, so an inserted translation is not translated again. A user cancel
		/// still returns true.
		/// </summary>
		private bool Translation(bool bInsert)
		{
			// 検査１
			if (!IsDocumentOpen())
			{
				fGlobalErrorId = 0;		// 文書が開いていない
				ErrorMsgDisplay();
				return false;
			}

			Word.Range selection = Application.Selection.Range;
			// Empty selection text means an insertion point, which is reported as error 1.
			if (selection.Text.Length == 0)
			{
				fGlobalErrorId = 1;		// 何も選択されていない
				ErrorMsgDisplay();
				return false;
			}

			List<Word.Paragraph> paragraphs = new List<Word.Paragraph>();
			foreach (Word.Paragraph paragraph in selection.Paragraphs)
			{
				paragraphs.Add(paragraph);
			}

			m_strSrcFont = "";
			m_strDstFont = "";
			// Fonts are read once per run, so every paragraph in it gets the same pair.
			AddinLib.GetSharedFontName(out m_strSrcFont, out m_strDstFont);

			//  キャンセルダイアログ定義
			AddinLib.ShowCancelDialog();

			foreach (Word.Paragraph paragraph in paragraphs)
			{
				if (!OneTranslate(paragraph, bInsert))
				{
					break;
				}
			}

			// Reached both after a cancel and after the last paragraph, so the dialog is hidden in
			// either case.
			AddinLib.HideCancelDialog();

			return true;
		}

		// エンジン一覧数の取得
		public int GetEnginePairCount()
		{
			// Each of the four groups (pair, source, target, style) has a count, a name by index,
			// the selected index and a setter, all passed straight to AddinLib.
			return AddinLib.EnginePairCount;
		}

		public string GetEnginePairName(int index)
		{
			return AddinLib.GetEnginePairName(index);
		}

		public int GetSelectedEnginePair()
		{
			return AddinLib.SelectedEnginePair;
		}

		public void SetEnginePairIndex(int selectedIndex)
		{
			AddinLib.SetEnginePairIndex(selectedIndex);
		}

		public int GetEngineSourceCount()
		{
			return AddinLib.EngineSourceCount;
		}

		public string GetEngineSourceName(int index)
		{
			return AddinLib.GetEngineSourceName(index);
		}

		public int GetSelectedEngineSource()
		{
			return AddinLib.SelectedEngineSource;
		}

		public void SetEngineSourceIndex(int selectedIndex)
		{
			AddinLib.SetEngineSourceIndex(selectedIndex);
		}

		public int GetEngineTargetCount()
		{
			return AddinLib.EngineTargetCount;
		}

		public string GetEngineTargetName(int index)
		{
			return AddinLib.GetEngineTargetName(index);
		}

		public int GetSelectedEngineTarget()
		{
			return AddinLib.SelectedEngineTarget;
		}

		public void SetEngineTargetIndex(int selectedIndex)
		{
			AddinLib.SetEngineTargetIndex(selectedIndex);
		}

		public int GetEngineStyleCount()
		{
			return AddinLib.EngineStyleCount;
		}

		public string GetEngineStyleName(int index)
		{
			return AddinLib.GetEngineStyleName(index);
		}

		public int GetSelectedEngineStyle()
		{
			return AddinLib.SelectedEngineStyle;
		}

		public void SetEngineStyleIndex(int selectedIndex)
		{
			AddinLib.SetEngineStyleIndex(selectedIndex);
		}

		public bool TranslationOverwrite()
		{
			try
			{
				// Any exception thrown inside Translation becomes false, and no message is shown
				// for it.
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
				// Insert mode, with the same exception handling as TranslationOverwrite.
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
			string strResult = "";

			if (src != null)
			{
				foreach (char chCodeValue in src)
				{
					// Characters from space upward, including all non-ASCII text, are kept
					// unchanged. Example: "A", tab, "B", code 13 becomes "A B\n"; any other
					// control code is dropped.
					if (chCodeValue >= ' ')
					{
						strResult += chCodeValue;
					}
					else if (chCodeValue == lvxCodeCR || chCodeValue == lvxCodeCRLF)
					{
						strResult += "\n";
					}
					else if (chCodeValue == lvxCodeTAB)
					{
						strResult += " ";
					}
				}
			}

			return strResult;
		}

		public bool SendToTA()
		{
			try
			{
				// With no document open it returns true without launching anything.
				if (!IsDocumentOpen())
					return true;

				// The cleaned text, with the current engine pair and style, goes to the applet
				// launcher under the Translation Assistant's ProgID with command 0.
				string srcText = AdjustTextString(GetSelectedText());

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

		// TAの訳文を選択位置に貼り付け
		public bool GetFromTA()
		{
			try
			{
				if (!IsDocumentOpen())
					return true;

				// Created on the first paste and reused afterwards.
				if (fTranslatorAssistant == null)
					fTranslatorAssistant = new TranslatorAssistantLib.TranslationAssistantApplicationClass();

				string strText = fTranslatorAssistant.GetTargetText();
				// Nothing is inserted when the assistant returns null or empty text.
				if (!string.IsNullOrEmpty(strText))
				{
					Application.Selection.InsertAfter(strText);
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		public bool LaunchDictionaryViewer()
		{
			// The dictionary, search and speech launches get the raw selection text, or "" with no
			// document open.
			return AddinLib.LaunchDictionaryViewer(GetSelectedText());
		}

		public bool LaunchSearchTranslation()
		{
			return AddinLib.LaunchSearchTranslation(GetSelectedText());
		}

		public bool LaunchAddinSpeech()
		{
			return AddinLib.LaunchAddinSpeech(GetSelectedText());
		}

		public bool LaunchStyleManager()
		{
			// Launched with an empty string, not the selection.
			return AddinLib.LaunchStyleManager("");
		}

		public bool LaunchFontPrefsEditor()
		{
			return AddinLib.LaunchFontPrefsEditor();
		}

		// メニューオプションの外部呼び出し
		public bool LaunchHtmlHelp()
		{
			// Passes the help file name and the page to open in it.
			return AddinLib.LaunchHtmlHelp(fHtmlHelpFile, fHelpContents);
		}
		#endregion
	}
}
