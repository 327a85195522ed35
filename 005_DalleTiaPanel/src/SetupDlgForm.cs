/*
 * Settings dialog for the operation panel that passes values in and out through private fields. A
 * caller fills the fields through the long constructor or the property setters, then shows the
 * form. The Load handler copies each field into its control, and the OK click handler copies the
 * controls back, so the getters report edited values only after OK. The designer gives the OK
 * button DialogResult.OK, so the form closes right after that handler runs. Cancel closes the form
 * without touching the fields, so the getters keep the values passed in.
 */
using System;
using System.Windows.Forms;

namespace DalleTia.Panel
{
    /// <summary>
    /// 設定画面
    /// </summary>
    public partial class SetupDlgForm : Form
    {
   
        private bool m_topMostMode = true;	// 最も前面で表示するか
        private bool m_showTransIcon = true;	// アイコンを表示するか
        /// <summary>
        /// Index into the three entries of cbShowIcon. Load assigns it to SelectedIndex, which
        /// accepts only -1 to 2, so any other value throws there.
        /// </summary>
        private int m_showIcon = 0;		// アイコンの機能
        private bool m_resident = true;		// 常駐するか
        private bool m_checkNews = true;        // ニュース更新をチェックするか
        private bool m_watch;			// クリップボードを監視するか
        private WATCHMETHOD m_watchMethod;	// クリップボードの読み取り方法
        private WATCHCOMMAND m_watchCommand;	// 監視時に実行する機能
        private bool m_watchShiftKey;		// Shiftが押されている時のみ翻訳
        private bool m_watchCtrlKey;		// Ctrlが押されている時のみ翻訳
        private bool m_watchAltKey;		// Altが押されている時のみ翻訳
        private bool m_installSpeech;		// 読み上げアプリケーションの有無
        private bool m_useTouch;			// タッチモードの有無
        /// <summary>
        /// Stays 0 with the parameterless constructor, which selects the first tab.
        /// </summary>
        private int m_tabIndex;			// 最初に開くタブ

        public bool TopMostMode
        {
            get { return m_topMostMode; }
            set { m_topMostMode = value; }
        }

        public bool ShowTransIcon
        {
            get { return m_showTransIcon; }
            set { m_showTransIcon = value; }
        }

        public int ShowSmallIcon
        {
            get { return m_showIcon; }
            set { m_showIcon = value; }
        }

        public bool Resident
        {
            get { return m_resident; }
            set { m_resident = value; }
        }

        public bool CheckNews
        {
            get { return m_checkNews; }
            set { m_checkNews = value; }
        }

        public bool Watch
        {
            get { return m_watch; }
            set { m_watch = value; }
        }

        public WATCHMETHOD WatchMethod
        {
            get { return m_watchMethod; }
            set { m_watchMethod = value; }
        }

        public WATCHCOMMAND WatchCommand
        {
            get { return m_watchCommand; }
            set { m_watchCommand = value; }
        }

        public bool WatchShiftKey
        {
            get { return m_watchShiftKey; }
            set { m_watchShiftKey = value; }
        }

        public bool WatchCtrlKey
        {
            get { return m_watchCtrlKey; }
            set { m_watchCtrlKey = value; }
        }

        public bool WatchAltKey
        {
            get { return m_watchAltKey; }
            set { m_watchAltKey = value; }
        }

        public bool InstallSpeech
        {
            set { m_installSpeech = false; }
        }

        /// <summary>
        /// Write-only, like InstallSpeech. Load reads it, so set it before the form is shown; it
        /// decides whether the touch option and the modifier-key group appear.
        /// </summary>
        public bool UseTouch
        {
            set { m_useTouch = value; }
        }

        public SetupDlgForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so that InitializeComponent has created the controls before the fields
        /// are set; the controls themselves are filled later, in Load.
        /// </summary>
        public SetupDlgForm( bool topMostMode, 
				bool showTransIcon,
				int showIcon,
				bool resident,
                                bool checkNews,
				bool watch,
				WATCHMETHOD watchMethod,
				WATCHCOMMAND watchCommand,
				bool watchShiftKey,
				bool watchCtrlKey,
				bool watchAltKey,
				bool installSpeech,
				bool useTouch,
				int tabIndex ) : this()
        {
            m_topMostMode = topMostMode;
            m_showTransIcon = showTransIcon;
            m_showIcon = showIcon;
            m_resident = resident;
            m_checkNews = checkNews;
            m_watch = watch;
            m_watchMethod = watchMethod;
            m_watchCommand = watchCommand;
            m_watchShiftKey = watchShiftKey;
            m_watchCtrlKey = watchCtrlKey;
            m_watchAltKey = watchAltKey;
            m_installSpeech = false;
            m_useTouch = useTouch;
            m_tabIndex = tabIndex;
        }

        private void SetupDlgForm_Load( object sender, EventArgs e )
        {
            // 特定のTabPageを開く場合
            if( m_tabIndex >= 0 && m_tabIndex < tcSetupDlg.TabPages.Count )
            {
                // With the two pages, only 0 and 1 reach here; -1 or 2 keep the first page that
                // the designer selects.
                tcSetupDlg.SelectedIndex = m_tabIndex;
            }
     
            // 全般
            ckTopMost.Checked = m_topMostMode;
            ckIcon.Checked = m_showTransIcon;
            cbShowIcon.SelectedIndex = m_showIcon;
            ckResident.Checked = m_resident;
            ckCheckNews.Checked = m_checkNews;

            // 読み取り方法
            ckWatch.Checked = m_watch;
            rbWatch_Touch.Visible = m_useTouch;
            // When touch is unavailable, the touch button stays hidden and unchecked. A stored
            // TOUCH method then leaves neither button checked, and OK keeps m_watchMethod at
            // TOUCH.
            if ( m_useTouch )
            {
                rbWatch_Touch.Checked = ( m_watchMethod == WATCHMETHOD.TOUCH );
            }
            rbWatch_Clipboard.Checked = ( m_watchMethod == WATCHMETHOD.CLIPBOARD );

            // 実行するコマンド
            rbWatch_Translate.Checked = ( m_watchCommand == WATCHCOMMAND.TRANSLATE );
            rbWatch_Lookup.Checked = ( m_watchCommand == WATCHCOMMAND.LOOKUP );
            rbWatch_Speech.Visible = m_installSpeech;
            if ( m_installSpeech )
            {
                rbWatch_Speech.Checked = ( m_watchCommand == WATCHCOMMAND.SPEECH );
            }

            // キー押下中のみタッチ       
            gbWatchModifyKey.Visible = m_useTouch;
            ckWatch_Shift.Visible = m_useTouch;
            ckWatch_Ctrl.Visible = m_useTouch;
            ckWatch_Alt.Visible = m_useTouch;
            // When touch is off, the three boxes are never loaded and stay unchecked, so pressing
            // OK writes false to all three modifier flags.
            if ( m_useTouch )
            {
                ckWatch_Shift.Checked = m_watchShiftKey;
                ckWatch_Ctrl.Checked = m_watchCtrlKey;
                ckWatch_Alt.Checked = m_watchAltKey;
            }
        }

        private void btSetupDlg_OK_Click( object sender, EventArgs e )
        {
            // 全般
            m_topMostMode = ckTopMost.Checked;
            m_showTransIcon = ckIcon.Checked;
            // With the DropDownList style the user can only pick one of the three entries, so
            // after a valid load this stores 0 to 2.
            m_showIcon = cbShowIcon.SelectedIndex;
            m_resident = ckResident.Checked;
            m_checkNews = ckCheckNews.Checked;

            // 読み取り方法
            m_watch = ckWatch.Checked;
            // Radio buttons in one group box uncheck each other, so at most one branch applies
            // here. If none is checked, the previous method is kept.
            if ( rbWatch_Touch.Checked )
            {
                m_watchMethod = WATCHMETHOD.TOUCH;
            }
            else if ( rbWatch_Clipboard.Checked )
            {
                m_watchMethod = WATCHMETHOD.CLIPBOARD;
            }

            // 実行するコマンド
            if ( rbWatch_Translate.Checked )
            {
                m_watchCommand = WATCHCOMMAND.TRANSLATE;
            }
            else if ( rbWatch_Lookup.Checked )
            {
                m_watchCommand = WATCHCOMMAND.LOOKUP;
            }
            else if ( rbWatch_Speech.Checked )
            {
                m_watchCommand = WATCHCOMMAND.SPEECH;
            }

            // キー押下中のみタッチ
            m_watchShiftKey = ckWatch_Shift.Checked;
            m_watchCtrlKey = ckWatch_Ctrl.Checked;
            m_watchAltKey = ckWatch_Alt.Checked;
        }
    }
}
