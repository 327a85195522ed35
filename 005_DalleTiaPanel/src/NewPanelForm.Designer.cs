using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;


using System.Diagnostics.Eventing.Reader;

namespace DalleTia.Panel
{
    public partial class NewPanelForm : Form
    {
        /// <summary>
        /// Layout stays suspended until every strip and menu is filled, then resumes once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewPanelForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btLanguagePair = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.btTranslateStyle = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.miStyle_StyleManager = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPanel = new System.Windows.Forms.ToolStrip();
            this.btHelp = new System.Windows.Forms.ToolStripDropDownButton();
            this.miShowHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.miSetup_Panel = new System.Windows.Forms.ToolStripMenuItem();
            this.miSetup_Watch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.miShowVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.btTA = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.btTranslate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.btSelectLookup = new System.Windows.Forms.ToolStripButton();
            this.newsTimer = new System.Windows.Forms.Timer(this.components);
            this.panelTimer = new System.Windows.Forms.Timer(this.components);
            this.panelHelpProvider = new System.Windows.Forms.HelpProvider();
            this.translateFolderWatcher = new System.IO.FileSystemWatcher();
            this.translateFolderTimer = new System.Windows.Forms.Timer(this.components);
            this.cmsNotifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miShowPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.miResident = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.miClose = new System.Windows.Forms.ToolStripMenuItem();
            this.styleNameWatcher = new DalleTia.Controls.StyleNameWatcher(this.components);
            this.panel5 = new System.Windows.Forms.Panel();
            this.toolStrip5 = new System.Windows.Forms.ToolStrip();
            this.btWatch = new System.Windows.Forms.ToolStripSplitButton();
            this.miWatch_Touch = new System.Windows.Forms.ToolStripMenuItem();
            this.miWatch_Clipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.miWatch_Translate = new System.Windows.Forms.ToolStripMenuItem();
            this.miWatch_Lookup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.btPrefTool = new System.Windows.Forms.ToolStripDropDownButton();
            this.KoryaUP = new System.Windows.Forms.ToolStripMenuItem();
            this.VersionCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.LVNavi = new System.Windows.Forms.ToolStripMenuItem();
            this.UserGuide = new System.Windows.Forms.ToolStripMenuItem();
            this.LV = new System.Windows.Forms.ToolStripMenuItem();
            this.LVNews = new System.Windows.Forms.ToolStripMenuItem();
            this.IEAddin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.LV_Licence = new System.Windows.Forms.ToolStripMenuItem();
            this.QA = new System.Windows.Forms.ToolStripMenuItem();
            this.LVDict = new System.Windows.Forms.ToolStripMenuItem();
            this.miSetup_AddinManager = new System.Windows.Forms.ToolStripMenuItem();
            this.miSetup_FontPrefsEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.miSetup_AgentConfigure = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miOCR = new System.Windows.Forms.ToolStripButton();
            this.niPanel = new System.Windows.Forms.NotifyIcon(this.components);
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.btDicTool = new System.Windows.Forms.ToolStripDropDownButton();
            this.tool_RSS = new System.Windows.Forms.ToolStripMenuItem();
            this.tool_SearchTrans = new System.Windows.Forms.ToolStripMenuItem();
            this.tool_HotTrans = new System.Windows.Forms.ToolStripMenuItem();
            this.tool_TranslateFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tool_Interpreter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.miTool_DictionaryBrowser = new System.Windows.Forms.ToolStripMenuItem();
            this.miTool_CxJDictionaryBrowser = new System.Windows.Forms.ToolStripMenuItem();
            this.miTool_MultiDictionaryBrowser = new System.Windows.Forms.ToolStripMenuItem();
            this.tool_Lookup = new System.Windows.Forms.ToolStripMenuItem();
            this.miTool_KenDictionaryBrowser2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripLVDic1 = new System.Windows.Forms.ToolStripSeparator();
            this.miTool_LVED = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.btSpeech = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.sepSpeech = new System.Windows.Forms.ToolStripSeparator();
            this.miTool_Converter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.miTool_EnglishGrammer = new System.Windows.Forms.ToolStripMenuItem();
            this.miTool_EnglishMail = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.Setting = new System.Windows.Forms.ToolStripDropDownButton();
            this.Setup_Addin = new System.Windows.Forms.ToolStripMenuItem();
            this.Setup_AgentConfigure = new System.Windows.Forms.ToolStripMenuItem();
            this.Setup_FontPrefsEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.Edit_Style = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.settingPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.watchPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.Setup_Proxy = new System.Windows.Forms.ToolStripMenuItem();
            this.Setup_UDFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.Up_UD = new System.Windows.Forms.ToolStripMenuItem();
            this.Convert_TechDic = new System.Windows.Forms.ToolStripMenuItem();
            this.panel3 = new System.Windows.Forms.Panel();
            this.CheckProcess = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.tsPanel.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.translateFolderWatcher)).BeginInit();
            this.cmsNotifyIcon.SuspendLayout();
            this.panel5.SuspendLayout();
            this.toolStrip5.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip1.BackgroundImage")));
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btLanguagePair,
            this.toolStripSeparator19,
            this.btTranslateStyle});
            this.toolStrip1.Location = new System.Drawing.Point(1, 1);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(270, 35);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btLanguagePair
            // 
            this.btLanguagePair.AutoSize = false;
            this.btLanguagePair.AutoToolTip = false;
            this.btLanguagePair.BackColor = System.Drawing.Color.Transparent;
            this.btLanguagePair.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btLanguagePair.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btLanguagePair.Image = ((System.Drawing.Image)(resources.GetObject("btLanguagePair.Image")));
            this.btLanguagePair.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btLanguagePair.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btLanguagePair.Name = "btLanguagePair";
            this.btLanguagePair.Size = new System.Drawing.Size(84, 30);
            this.btLanguagePair.Tag = "翻訳方向ボタンのメニューから翻訳する原語→訳語の方向を選択します。";
            this.btLanguagePair.Text = "言語";
            this.btLanguagePair.MouseEnter += new System.EventHandler(this.ShowLabel);
            this.btLanguagePair.MouseLeave += new System.EventHandler(this.ClearLabel);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.BackColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(6, 35);
            // 
            // btTranslateStyle
            // 
            this.btTranslateStyle.AutoSize = false;
            this.btTranslateStyle.AutoToolTip = false;
            this.btTranslateStyle.BackColor = System.Drawing.Color.Transparent;
            this.btTranslateStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btTranslateStyle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator13,
            this.miStyle_StyleManager});
            this.btTranslateStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btTranslateStyle.Image = ((System.Drawing.Image)(resources.GetObject("btTranslateStyle.Image")));
            this.btTranslateStyle.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btTranslateStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btTranslateStyle.Name = "btTranslateStyle";
            this.btTranslateStyle.Size = new System.Drawing.Size(175, 30);
            this.btTranslateStyle.Tag = "翻訳で使用する翻訳スタイル（翻訳設定のセット）を選択します。\r\n翻訳スタイルは、「翻訳スタイルマネージャ」で設" +
    "定を変更することができます。";
            this.btTranslateStyle.Text = "電気・電子・情報";
            this.btTranslateStyle.MouseEnter += new System.EventHandler(this.ShowLabel);
            this.btTranslateStyle.MouseLeave += new System.EventHandler(this.ClearLabel);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.BackColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(173, 6);
            // 
            // miStyle_StyleManager
            // 
            this.miStyle_StyleManager.BackColor = System.Drawing.Color.Transparent;
            this.miStyle_StyleManager.Name = "miStyle_StyleManager";
            this.miStyle_StyleManager.Size = new System.Drawing.Size(176, 22);
            this.miStyle_StyleManager.Text = "翻訳スタイルの編集";
            this.miStyle_StyleManager.Click += new System.EventHandler(this.Style_StyleManager_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.BackColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(161, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(164, 22);
            this.toolStripMenuItem1.Text = "翻訳スタイルの編集";
            // 
            // tsPanel
            // 
            this.tsPanel.BackColor = System.Drawing.Color.Transparent;
            this.tsPanel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btHelp});
            this.tsPanel.Location = new System.Drawing.Point(0, 0);
            this.tsPanel.Name = "tsPanel";
            this.tsPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsPanel.Size = new System.Drawing.Size(270, 25);
            this.tsPanel.TabIndex = 8;
            this.tsPanel.Text = "toolStrip3";
            // 
            // btHelp
            // 
            this.btHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btHelp.AutoToolTip = false;
            this.btHelp.BackColor = System.Drawing.Color.Transparent;
            this.btHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miShowHelp,
            this.toolStripSeparator16,
            this.miSetup_Panel,
            this.miSetup_Watch,
            this.toolStripSeparator3,
            this.miShowVersion});
            this.btHelp.Image = ((System.Drawing.Image)(resources.GetObject("btHelp.Image")));
            this.btHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btHelp.Name = "btHelp";
            this.btHelp.Size = new System.Drawing.Size(61, 22);
            this.btHelp.Tag = "ヘルプや各種の設定を表示します";
            this.btHelp.Text = "ﾍﾙﾌﾟ";
            this.btHelp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btHelp.Visible = false;
            this.btHelp.MouseEnter += new System.EventHandler(this.ShowLabel);
            this.btHelp.MouseLeave += new System.EventHandler(this.ClearLabel);
            // 
            // miShowHelp
            // 
            this.miShowHelp.BackColor = System.Drawing.Color.Transparent;
            this.miShowHelp.Image = ((System.Drawing.Image)(resources.GetObject("miShowHelp.Image")));
            this.miShowHelp.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miShowHelp.Name = "miShowHelp";
            this.miShowHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.miShowHelp.Size = new System.Drawing.Size(160, 22);
            this.miShowHelp.Tag = "ヘルプを表示";
            this.miShowHelp.Text = "ヘルプ";
            this.miShowHelp.Click += new System.EventHandler(this.ShowHelp_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.BackColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(157, 6);
            // 
            // miSetup_Panel
            // 
            this.miSetup_Panel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.miSetup_Panel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.miSetup_Panel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miSetup_Panel.Name = "miSetup_Panel";
            this.miSetup_Panel.Size = new System.Drawing.Size(160, 22);
            this.miSetup_Panel.Text = "パネル設定";
            // 
            // miSetup_Watch
            // 
            this.miSetup_Watch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.miSetup_Watch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.miSetup_Watch.Image = ((System.Drawing.Image)(resources.GetObject("miSetup_Watch.Image")));
            this.miSetup_Watch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miSetup_Watch.Name = "miSetup_Watch";
            this.miSetup_Watch.Size = new System.Drawing.Size(160, 22);
            this.miSetup_Watch.Text = "監視設定";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(157, 6);
            // 
            // miShowVersion
            // 
            this.miShowVersion.BackColor = System.Drawing.Color.Transparent;
            this.miShowVersion.Name = "miShowVersion";
            this.miShowVersion.Size = new System.Drawing.Size(160, 22);
            this.miShowVersion.Tag = "バージョン情報を表示";
            this.miShowVersion.Text = "バージョン情報";
            this.miShowVersion.Click += new System.EventHandler(this.About_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(1, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(270, 50);
            this.panel1.TabIndex = 3;
            // 
            // toolStrip3
            // 
            this.toolStrip3.AutoSize = false;
            this.toolStrip3.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip3.BackgroundImage")));
            this.toolStrip3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip3.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip3.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btTA,
            this.toolStripSeparator22,
            this.btTranslate,
            this.toolStripSeparator21,
            this.btSelectLookup});
            this.toolStrip3.Location = new System.Drawing.Point(0, 35);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip3.Size = new System.Drawing.Size(270, 47);
            this.toolStrip3.TabIndex = 2;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // btTA
            // 
            this.btTA.AutoSize = false;
            this.btTA.AutoToolTip = false;
            this.btTA.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.btTA.Image = ((System.Drawing.Image)(resources.GetObject("btTA.Image")));
            this.btTA.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btTA.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btTA.Name = "btTA";
            this.btTA.Size = new System.Drawing.Size(85, 45);
            this.btTA.Text = "翻訳エディタ";
            this.btTA.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btTA.Click += new System.EventHandler(this.btTA_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.BackColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(6, 47);
            // 
            // btTranslate
            // 
            this.btTranslate.AutoSize = false;
            this.btTranslate.AutoToolTip = false;
            this.btTranslate.BackColor = System.Drawing.Color.Transparent;
            this.btTranslate.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btTranslate.Image = ((System.Drawing.Image)(resources.GetObject("btTranslate.Image")));
            this.btTranslate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btTranslate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btTranslate.Name = "btTranslate";
            this.btTranslate.Size = new System.Drawing.Size(85, 45);
            this.btTranslate.Tag = "メモ帳や Internet Explorer などの他のアプリケーションで選択したテキストを翻訳します。";
            this.btTranslate.Text = " 選択翻訳 ";
            this.btTranslate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btTranslate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btTranslate.ToolTipText = "メモ帳や Internet Explorer などの他のアプリケーションで選択したテキストを翻訳しま" +
    "す。";
            this.btTranslate.Click += new System.EventHandler(this.Translate_Click);
            this.btTranslate.MouseEnter += new System.EventHandler(this.ShowLabel);
            this.btTranslate.MouseLeave += new System.EventHandler(this.ClearLabel);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.BackColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(6, 47);
            // 
            // btSelectLookup
            // 
            this.btSelectLookup.AutoSize = false;
            this.btSelectLookup.AutoToolTip = false;
            this.btSelectLookup.BackColor = System.Drawing.Color.Transparent;
            this.btSelectLookup.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.btSelectLookup.Image = ((System.Drawing.Image)(resources.GetObject("btSelectLookup.Image")));
            this.btSelectLookup.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btSelectLookup.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btSelectLookup.Name = "btSelectLookup";
            this.btSelectLookup.Size = new System.Drawing.Size(85, 45);
            this.btSelectLookup.Text = "選択辞書引き";
            this.btSelectLookup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btSelectLookup.ToolTipText = "メモ帳や Internet Explorer などの他のアプリケーションで選択したテキストを辞書引" +
    "きします。";
            this.btSelectLookup.Click += new System.EventHandler(this.btSelectLookup_Click);
            // 
            // panelTimer
            // 
            this.panelTimer.Tick += new System.EventHandler(this.PanelTimer_Tick);
            // 
            // panelHelpProvider
            // 
            this.panelHelpProvider.HelpNamespace = HELPFILENAME;
            // 
            // translateFolderWatcher
            // 
            this.translateFolderWatcher.EnableRaisingEvents = true;
            this.translateFolderWatcher.SynchronizingObject = this;
            // 
            // translateFolderTimer
            // 
            this.translateFolderTimer.Interval = 5000;
            // 
            // cmsNotifyIcon
            // 
            this.cmsNotifyIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miShowPanel,
            this.miResident,
            this.toolStripSeparator17,
            this.miHelp,
            this.miAbout,
            this.toolStripSeparator18,
            this.miClose});
            this.cmsNotifyIcon.Name = "cmsNotifyIcon";
            this.cmsNotifyIcon.Size = new System.Drawing.Size(161, 126);
            this.cmsNotifyIcon.Opening += new System.ComponentModel.CancelEventHandler(this.NotifyIcon_Opening);
            // 
            // miShowPanel
            // 
            this.miShowPanel.Name = "miShowPanel";
            this.miShowPanel.Size = new System.Drawing.Size(160, 22);
            this.miShowPanel.Text = "表示する";
            this.miShowPanel.Click += new System.EventHandler(this.ShowPanel_Click);
            // 
            // miResident
            // 
            this.miResident.Name = "miResident";
            this.miResident.Size = new System.Drawing.Size(160, 22);
            this.miResident.Text = "常駐する";
            this.miResident.Click += new System.EventHandler(this.Resident_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(157, 6);
            // 
            // miHelp
            // 
            this.miHelp.Name = "miHelp";
            this.miHelp.Size = new System.Drawing.Size(160, 22);
            this.miHelp.Text = "ヘルプ";
            this.miHelp.Click += new System.EventHandler(this.ShowHelp_Click);
            // 
            // miAbout
            // 
            this.miAbout.Name = "miAbout";
            this.miAbout.Size = new System.Drawing.Size(160, 22);
            this.miAbout.Text = "バージョン情報";
            this.miAbout.Click += new System.EventHandler(this.About_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(157, 6);
            // 
            // miClose
            // 
            this.miClose.Name = "miClose";
            this.miClose.Size = new System.Drawing.Size(160, 22);
            this.miClose.Text = "閉じる";
            this.miClose.Click += new System.EventHandler(this.Close_Click);
            // 
            // styleNameWatcher
            // 
            this.styleNameWatcher.RegChangeNotifyFilter = DalleTia.Controls.RegChangeNotifyFilter.RegValue;
            this.styleNameWatcher.WatchRegistryKey = @"HKEY_CURRENT_USER\Software\DalleTia_Corp\KoryaV16\CommonPreferences\Translation Engi" +
    @"ne\Korya2015 E to J Translation Engine 15.5\Name";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel5.BackgroundImage")));
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Controls.Add(this.toolStrip5);
            this.panel5.Location = new System.Drawing.Point(0, 117);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(270, 35);
            this.panel5.TabIndex = 6;
            // 
            // toolStrip5
            // 
            this.toolStrip5.AutoSize = false;
            this.toolStrip5.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip5.BackgroundImage")));
            this.toolStrip5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip5.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip5.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btWatch,
            this.toolStripSeparator24,
            this.btPrefTool,
            this.toolStripSeparator1,
            this.miOCR});
            this.toolStrip5.Location = new System.Drawing.Point(0, 1);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip5.Size = new System.Drawing.Size(269, 33);
            this.toolStrip5.TabIndex = 2;
            this.toolStrip5.Text = "toolStrip5";
            // 
            // btWatch
            // 
            this.btWatch.AutoSize = false;
            this.btWatch.AutoToolTip = false;
            this.btWatch.BackColor = System.Drawing.Color.Transparent;
            this.btWatch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btWatch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miWatch_Touch,
            this.miWatch_Clipboard,
            this.toolStripSeparator25,
            this.miWatch_Translate,
            this.miWatch_Lookup});
            this.btWatch.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btWatch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btWatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btWatch.Name = "btWatch";
            this.btWatch.Size = new System.Drawing.Size(85, 32);
            this.btWatch.Tag = "クリップボードやマウスポインタで指したテキストを翻訳・辞書引きします。";
            this.btWatch.Text = "監視";
            this.btWatch.ToolTipText = "クリップボードに保存されたテキスト、またはマウスポインタで指したテキストを翻訳・辞書引" +
    "きします。";
            this.btWatch.ButtonClick += new System.EventHandler(this.WatchButton_Click);
            this.btWatch.MouseEnter += new System.EventHandler(this.ShowLabel);
            this.btWatch.MouseLeave += new System.EventHandler(this.ClearLabel);
            // 
            // miWatch_Touch
            // 
            this.miWatch_Touch.BackColor = System.Drawing.SystemColors.Control;
            this.miWatch_Touch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.miWatch_Touch.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.miWatch_Touch.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miWatch_Touch.Name = "miWatch_Touch";
            this.miWatch_Touch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.miWatch_Touch.Size = new System.Drawing.Size(140, 22);
            this.miWatch_Touch.Text = "タッチ";
            this.miWatch_Touch.Click += new System.EventHandler(this.Watch_Touch_Click);
            // 
            // miWatch_Clipboard
            // 
            this.miWatch_Clipboard.BackColor = System.Drawing.SystemColors.Control;
            this.miWatch_Clipboard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.miWatch_Clipboard.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.miWatch_Clipboard.Image = ((System.Drawing.Image)(resources.GetObject("miWatch_Clipboard.Image")));
            this.miWatch_Clipboard.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miWatch_Clipboard.Name = "miWatch_Clipboard";
            this.miWatch_Clipboard.Size = new System.Drawing.Size(140, 22);
            this.miWatch_Clipboard.Text = "クリップボード";
            this.miWatch_Clipboard.Click += new System.EventHandler(this.Watch_Clipboard_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(137, 6);
            // 
            // miWatch_Translate
            // 
            this.miWatch_Translate.BackColor = System.Drawing.SystemColors.Control;
            this.miWatch_Translate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.miWatch_Translate.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.miWatch_Translate.Image = ((System.Drawing.Image)(resources.GetObject("miWatch_Translate.Image")));
            this.miWatch_Translate.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miWatch_Translate.Name = "miWatch_Translate";
            this.miWatch_Translate.Size = new System.Drawing.Size(140, 22);
            this.miWatch_Translate.Text = "翻訳";
            this.miWatch_Translate.Click += new System.EventHandler(this.Watch_Translate_Click);
            // 
            // miWatch_Lookup
            // 
            this.miWatch_Lookup.BackColor = System.Drawing.SystemColors.Control;
            this.miWatch_Lookup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.miWatch_Lookup.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.miWatch_Lookup.Image = ((System.Drawing.Image)(resources.GetObject("miWatch_Lookup.Image")));
            this.miWatch_Lookup.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miWatch_Lookup.Name = "miWatch_Lookup";
            this.miWatch_Lookup.Size = new System.Drawing.Size(140, 22);
            this.miWatch_Lookup.Text = "辞書引き";
            this.miWatch_Lookup.Click += new System.EventHandler(this.Watch_Lookup_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.BackColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(6, 33);
            // 
            // btPrefTool
            // 
            this.btPrefTool.AutoSize = false;
            this.btPrefTool.AutoToolTip = false;
            this.btPrefTool.BackColor = System.Drawing.Color.Transparent;
            this.btPrefTool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btPrefTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.KoryaUP,
            this.VersionCheck,
            this.toolStripSeparator8,
            this.LVNavi,
            this.UserGuide,
            this.LV,
            this.LVNews,
            this.IEAddin,
            this.toolStripSeparator9,
            this.LV_Licence,
            this.QA,
            this.LVDict,
            this.miSetup_AddinManager,
            this.miSetup_FontPrefsEditor,
            this.miSetup_AgentConfigure});
            this.btPrefTool.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btPrefTool.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btPrefTool.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btPrefTool.Name = "btPrefTool";
            this.btPrefTool.Size = new System.Drawing.Size(85, 32);
            this.btPrefTool.Tag = "";
            this.btPrefTool.Text = "サポート";
            this.btPrefTool.MouseEnter += new System.EventHandler(this.ShowLabel);
            this.btPrefTool.MouseLeave += new System.EventHandler(this.ClearLabel);
            // 
            // KoryaUP
            // 
            this.KoryaUP.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.KoryaUP.Name = "KoryaUP";
            this.KoryaUP.Size = new System.Drawing.Size(245, 22);
            this.KoryaUP.Text = "コリャ英和！アップデート";
            this.KoryaUP.Click += new System.EventHandler(this.KoryaUP_Click);
            // 
            // VersionCheck
            // 
            this.VersionCheck.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.VersionCheck.Name = "VersionCheck";
            this.VersionCheck.Size = new System.Drawing.Size(245, 22);
            this.VersionCheck.Text = "バージョンチェッカー";
            this.VersionCheck.Click += new System.EventHandler(this.VersionCheck_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(242, 6);
            // 
            // LVNavi
            // 
            this.LVNavi.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.LVNavi.Name = "LVNavi";
            this.LVNavi.Size = new System.Drawing.Size(245, 22);
            this.LVNavi.Text = "LVナビ";
            this.LVNavi.Click += new System.EventHandler(this.LVNavi_Click);
            // 
            // UserGuide
            // 
            this.UserGuide.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.UserGuide.Name = "UserGuide";
            this.UserGuide.Size = new System.Drawing.Size(245, 22);
            this.UserGuide.Text = "ユーザーズガイド";
            this.UserGuide.Click += new System.EventHandler(this.UserGuide_Click);
            // 
            // LV
            // 
            this.LV.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.LV.Name = "LV";
            this.LV.Size = new System.Drawing.Size(245, 22);
            this.LV.Text = "DalleTiaホームページへ";
            this.LV.Click += new System.EventHandler(this.LV_Click);
            // 
            // LVNews
            // 
            this.LVNews.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.LVNews.Name = "LVNews";
            this.LVNews.Size = new System.Drawing.Size(245, 22);
            this.LVNews.Text = "DalleTiaニュース";
            this.LVNews.Click += new System.EventHandler(this.LVNews_Click);
            // 
            // IEAddin
            // 
            this.IEAddin.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.IEAddin.Name = "IEAddin";
            this.IEAddin.Size = new System.Drawing.Size(245, 22);
            this.IEAddin.Text = "IEアドインについて";
            this.IEAddin.Click += new System.EventHandler(this.IEAddin_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(242, 6);
            // 
            // LV_Licence
            // 
            this.LV_Licence.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.LV_Licence.Name = "LV_Licence";
            this.LV_Licence.Size = new System.Drawing.Size(245, 22);
            this.LV_Licence.Text = "DalleTiaライセンス認証";
            // 
            // QA
            // 
            this.QA.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.QA.Name = "QA";
            this.QA.Size = new System.Drawing.Size(245, 22);
            this.QA.Text = "ユーザ登録／Ｑ＆Ａページへ";
            this.QA.Click += new System.EventHandler(this.QA_Click);
            // 
            // LVDict
            // 
            this.LVDict.Enabled = false;
            this.LVDict.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.LVDict.Name = "LVDict";
            this.LVDict.Size = new System.Drawing.Size(245, 22);
            this.LVDict.Text = "辞典連携機能対応製品について";
            this.LVDict.Visible = false;
            this.LVDict.Click += new System.EventHandler(this.LVDict_Click);
            // 
            // miSetup_AddinManager
            // 
            this.miSetup_AddinManager.BackColor = System.Drawing.Color.Transparent;
            this.miSetup_AddinManager.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.miSetup_AddinManager.Image = ((System.Drawing.Image)(resources.GetObject("miSetup_AddinManager.Image")));
            this.miSetup_AddinManager.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miSetup_AddinManager.Name = "miSetup_AddinManager";
            this.miSetup_AddinManager.Size = new System.Drawing.Size(245, 22);
            this.miSetup_AddinManager.Text = "アドイン設定";
            this.miSetup_AddinManager.Visible = false;
            // 
            // miSetup_FontPrefsEditor
            // 
            this.miSetup_FontPrefsEditor.BackColor = System.Drawing.Color.Transparent;
            this.miSetup_FontPrefsEditor.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.miSetup_FontPrefsEditor.Image = ((System.Drawing.Image)(resources.GetObject("miSetup_FontPrefsEditor.Image")));
            this.miSetup_FontPrefsEditor.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miSetup_FontPrefsEditor.Name = "miSetup_FontPrefsEditor";
            this.miSetup_FontPrefsEditor.Size = new System.Drawing.Size(245, 22);
            this.miSetup_FontPrefsEditor.Text = "フォントの設定";
            this.miSetup_FontPrefsEditor.Visible = false;
            this.miSetup_FontPrefsEditor.Click += new System.EventHandler(this.Setup_FontPrefsEditor_Click);
            // 
            // miSetup_AgentConfigure
            // 
            this.miSetup_AgentConfigure.BackColor = System.Drawing.Color.Transparent;
            this.miSetup_AgentConfigure.Enabled = false;
            this.miSetup_AgentConfigure.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.miSetup_AgentConfigure.Image = ((System.Drawing.Image)(resources.GetObject("miSetup_AgentConfigure.Image")));
            this.miSetup_AgentConfigure.Name = "miSetup_AgentConfigure";
            this.miSetup_AgentConfigure.Size = new System.Drawing.Size(245, 22);
            this.miSetup_AgentConfigure.Text = "音声設定";
            this.miSetup_AgentConfigure.Visible = false;
            this.miSetup_AgentConfigure.Click += new System.EventHandler(this.Setup_AgentConfigure_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 33);
            // 
            // miOCR
            // 
            this.miOCR.AutoSize = false;
            this.miOCR.AutoToolTip = false;
            this.miOCR.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.miOCR.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.miOCR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miOCR.Name = "miOCR";
            this.miOCR.Size = new System.Drawing.Size(85, 32);
            this.miOCR.Tag = "";
            this.miOCR.Text = argsOCR;
            this.miOCR.Click += new System.EventHandler(this.miOCR_Click);
            this.miOCR.MouseEnter += new System.EventHandler(this.ShowLabel);
            this.miOCR.MouseLeave += new System.EventHandler(this.ClearLabel);
            // 
            // niPanel
            // 
            this.niPanel.ContextMenuStrip = this.cmsNotifyIcon;
            this.niPanel.Icon = ((System.Drawing.Icon)(resources.GetObject("niPanel.Icon")));
            this.niPanel.Text = "操作パネル";
            this.niPanel.Visible = true;
            this.niPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseClick);
            // 
            // toolStrip4
            // 
            this.toolStrip4.AutoSize = false;
            this.toolStrip4.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip4.BackgroundImage")));
            this.toolStrip4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip4.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btDicTool,
            this.toolStripSeparator14,
            this.toolStripDropDownButton2,
            this.toolStripSeparator5,
            this.Setting});
            this.toolStrip4.Location = new System.Drawing.Point(1, 82);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip4.Size = new System.Drawing.Size(269, 35);
            this.toolStrip4.TabIndex = 2;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // btDicTool
            // 
            this.btDicTool.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuPopup;
            this.btDicTool.AutoSize = false;
            this.btDicTool.AutoToolTip = false;
            this.btDicTool.BackColor = System.Drawing.Color.Transparent;
            this.btDicTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btDicTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool_RSS,
            this.tool_SearchTrans,
            this.tool_HotTrans,
            this.tool_TranslateFile,
            this.tool_Interpreter,
            this.toolStripSeparator7,
            this.miTool_DictionaryBrowser,
            this.miTool_CxJDictionaryBrowser,
            this.miTool_MultiDictionaryBrowser,
            this.tool_Lookup,
            this.miTool_KenDictionaryBrowser2,
            this.toolStripLVDic1,
            this.miTool_LVED});
            this.btDicTool.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btDicTool.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btDicTool.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btDicTool.Name = "btDicTool";
            this.btDicTool.Size = new System.Drawing.Size(84, 32);
            this.btDicTool.Tag = "ユーザ辞書エディタなどの辞書ツールを起動します。";
            this.btDicTool.Text = "ツール";
            this.btDicTool.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btDicTool.ToolTipText = "ファイル翻訳やユーザ辞書エディタなどの様々なツールを起動します。";
            this.btDicTool.MouseEnter += new System.EventHandler(this.ShowLabel);
            this.btDicTool.MouseLeave += new System.EventHandler(this.ClearLabel);
            // 
            // tool_RSS
            // 
            this.tool_RSS.BackColor = System.Drawing.Color.Transparent;
            this.tool_RSS.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.tool_RSS.Name = "tool_RSS";
            this.tool_RSS.Size = new System.Drawing.Size(294, 22);
            this.tool_RSS.Text = "RSS翻訳";
            this.tool_RSS.Visible = false;
            // 
            // tool_SearchTrans
            // 
            this.tool_SearchTrans.BackColor = System.Drawing.Color.Transparent;
            this.tool_SearchTrans.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.tool_SearchTrans.Name = "tool_SearchTrans";
            this.tool_SearchTrans.Size = new System.Drawing.Size(294, 22);
            this.tool_SearchTrans.Text = "サーチ翻訳";
            this.tool_SearchTrans.Click += new System.EventHandler(this.tool_SearchTrans_Click);
            // 
            // tool_HotTrans
            // 
            this.tool_HotTrans.BackColor = System.Drawing.Color.Transparent;
            this.tool_HotTrans.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.tool_HotTrans.Name = "tool_HotTrans";
            this.tool_HotTrans.Size = new System.Drawing.Size(294, 22);
            this.tool_HotTrans.Text = "タイピング翻訳";
            this.tool_HotTrans.Click += new System.EventHandler(this.tool_HotTrans_Click_1);
            // 
            // tool_TranslateFile
            // 
            this.tool_TranslateFile.BackColor = System.Drawing.Color.Transparent;
            this.tool_TranslateFile.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.tool_TranslateFile.Name = "tool_TranslateFile";
            this.tool_TranslateFile.Size = new System.Drawing.Size(294, 22);
            this.tool_TranslateFile.Text = "ファイル翻訳";
            this.tool_TranslateFile.Click += new System.EventHandler(this.tool_TranslateFile_Click);
            // 
            // tool_Interpreter
            // 
            this.tool_Interpreter.BackColor = System.Drawing.Color.Transparent;
            this.tool_Interpreter.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.tool_Interpreter.Name = "tool_Interpreter";
            this.tool_Interpreter.Size = new System.Drawing.Size(294, 22);
            this.tool_Interpreter.Text = "通訳くん";
            this.tool_Interpreter.Click += new System.EventHandler(this.Tool_Interpreter_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(291, 6);
            // 
            // miTool_DictionaryBrowser
            // 
            this.miTool_DictionaryBrowser.BackColor = System.Drawing.Color.Transparent;
            this.miTool_DictionaryBrowser.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.miTool_DictionaryBrowser.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miTool_DictionaryBrowser.Name = "miTool_DictionaryBrowser";
            this.miTool_DictionaryBrowser.Size = new System.Drawing.Size(294, 22);
            this.miTool_DictionaryBrowser.Text = "ユーザ辞書エディタ";
            this.miTool_DictionaryBrowser.Click += new System.EventHandler(this.Tool_DictionaryBrowser_Click);
            // 
            // miTool_CxJDictionaryBrowser
            // 
            this.miTool_CxJDictionaryBrowser.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.miTool_CxJDictionaryBrowser.Name = "miTool_CxJDictionaryBrowser";
            this.miTool_CxJDictionaryBrowser.Size = new System.Drawing.Size(294, 22);
            this.miTool_CxJDictionaryBrowser.Text = "ユーザ辞書エディタ（日中・中日）";
            this.miTool_CxJDictionaryBrowser.Click += new System.EventHandler(this.miTool_CxJDictionaryBrowser_Click);
            // 
            // miTool_MultiDictionaryBrowser
            // 
            this.miTool_MultiDictionaryBrowser.BackColor = System.Drawing.Color.Transparent;
            this.miTool_MultiDictionaryBrowser.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.miTool_MultiDictionaryBrowser.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miTool_MultiDictionaryBrowser.Name = "miTool_MultiDictionaryBrowser";
            this.miTool_MultiDictionaryBrowser.Size = new System.Drawing.Size(294, 22);
            this.miTool_MultiDictionaryBrowser.Text = "ユーザ辞書エディタ（マルチリンガル）";
            this.miTool_MultiDictionaryBrowser.Visible = false;
            this.miTool_MultiDictionaryBrowser.Click += new System.EventHandler(this.miTool_MultiDictionaryBrowser_Click);
            // 
            // tool_Lookup
            // 
            this.tool_Lookup.BackColor = System.Drawing.Color.Transparent;
            this.tool_Lookup.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tool_Lookup.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.tool_Lookup.Name = "tool_Lookup";
            this.tool_Lookup.Size = new System.Drawing.Size(294, 22);
            this.tool_Lookup.Text = "辞書ビューワ";
            this.tool_Lookup.Click += new System.EventHandler(this.Tool_QuickDicBrowser_Click);
            // 
            // miTool_KenDictionaryBrowser2
            // 
            this.miTool_KenDictionaryBrowser2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.miTool_KenDictionaryBrowser2.Name = "miTool_KenDictionaryBrowser2";
            this.miTool_KenDictionaryBrowser2.Size = new System.Drawing.Size(294, 22);
            this.miTool_KenDictionaryBrowser2.Text = "電子辞書（研究社 新英和・和英中辞典）";
            this.miTool_KenDictionaryBrowser2.Click += new System.EventHandler(this.Tool_KenDictionaryBrowser_Click);
            // 
            // toolStripLVDic1
            // 
            this.toolStripLVDic1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripLVDic1.Name = "toolStripLVDic1";
            this.toolStripLVDic1.Size = new System.Drawing.Size(291, 6);
            // 
            // miTool_LVED
            // 
            this.miTool_LVED.BackColor = System.Drawing.Color.Transparent;
            this.miTool_LVED.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.miTool_LVED.Name = "miTool_LVED";
            this.miTool_LVED.Size = new System.Drawing.Size(294, 22);
            this.miTool_LVED.Text = "DalleTia電子辞典";
            this.miTool_LVED.Click += new System.EventHandler(this.Tool_LVED_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.BackColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.AutoSize = false;
            this.toolStripDropDownButton2.AutoToolTip = false;
            this.toolStripDropDownButton2.BackColor = System.Drawing.Color.Transparent;
            this.toolStripDropDownButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btSpeech,
            this.sepSpeech,
            this.miTool_Converter,
            this.toolStripSeparator4,
            this.miTool_EnglishGrammer,
            this.miTool_EnglishMail});
            this.toolStripDropDownButton2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripDropDownButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(85, 32);
            this.toolStripDropDownButton2.Tag = "";
            this.toolStripDropDownButton2.Text = "支援";
            this.toolStripDropDownButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripDropDownButton2.ToolTipText = "音声読み上げや度量衡などの支援ツールを起動します。";
            this.toolStripDropDownButton2.MouseEnter += new System.EventHandler(this.ShowLabel);
            this.toolStripDropDownButton2.MouseLeave += new System.EventHandler(this.ClearLabel);
            // 
            // btSpeech
            // 
            this.btSpeech.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5});
            this.btSpeech.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btSpeech.Name = "btSpeech";
            this.btSpeech.Size = new System.Drawing.Size(152, 22);
            this.btSpeech.Text = "音声読み上げ";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(67, 22);
            // 
            // sepSpeech
            // 
            this.sepSpeech.Name = "sepSpeech";
            this.sepSpeech.Size = new System.Drawing.Size(149, 6);
            // 
            // miTool_Converter
            // 
            this.miTool_Converter.BackColor = System.Drawing.Color.Transparent;
            this.miTool_Converter.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.miTool_Converter.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miTool_Converter.Name = "miTool_Converter";
            this.miTool_Converter.Size = new System.Drawing.Size(152, 22);
            this.miTool_Converter.Text = "度量衡";
            this.miTool_Converter.Click += new System.EventHandler(this.Tool_Converter_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.BackColor = System.Drawing.Color.Transparent;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(149, 6);
            // 
            // miTool_EnglishGrammer
            // 
            this.miTool_EnglishGrammer.BackColor = System.Drawing.Color.Transparent;
            this.miTool_EnglishGrammer.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.miTool_EnglishGrammer.Name = "miTool_EnglishGrammer";
            this.miTool_EnglishGrammer.Size = new System.Drawing.Size(152, 22);
            this.miTool_EnglishGrammer.Text = "英文法ヘルプ";
            this.miTool_EnglishGrammer.Click += new System.EventHandler(this.Tool_EnglishGrammer_Click);
            // 
            // miTool_EnglishMail
            // 
            this.miTool_EnglishMail.BackColor = System.Drawing.Color.Transparent;
            this.miTool_EnglishMail.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.miTool_EnglishMail.Name = "miTool_EnglishMail";
            this.miTool_EnglishMail.Size = new System.Drawing.Size(152, 22);
            this.miTool_EnglishMail.Text = "メールの書き方";
            this.miTool_EnglishMail.Click += new System.EventHandler(this.Tool_EnglishMail_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 35);
            // 
            // Setting
            // 
            this.Setting.AutoSize = false;
            this.Setting.AutoToolTip = false;
            this.Setting.BackColor = System.Drawing.Color.Transparent;
            this.Setting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Setup_Addin,
            this.Setup_AgentConfigure,
            this.Setup_FontPrefsEditor,
            this.Edit_Style,
            this.toolStripSeparator6,
            this.settingPanel,
            this.watchPanel,
            this.toolStripSeparator10,
            this.Setup_Proxy,
            this.Setup_UDFolder,
            this.Up_UD,
            this.Convert_TechDic});
            this.Setting.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold);
            this.Setting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Setting.Name = "Setting";
            this.Setting.Size = new System.Drawing.Size(85, 32);
            this.Setting.Text = "設定";
            this.Setting.ToolTipText = "アドイン設定やフォントの設定、音声設定などの設定ツールを起動します。";
            // 
            // Setup_Addin
            // 
            this.Setup_Addin.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.Setup_Addin.Name = "Setup_Addin";
            this.Setup_Addin.Size = new System.Drawing.Size(213, 22);
            this.Setup_Addin.Text = "アドイン設定";
            this.Setup_Addin.Click += new System.EventHandler(this.Setup_Addin_Click);
            // 
            // Setup_AgentConfigure
            // 
            this.Setup_AgentConfigure.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.Setup_AgentConfigure.Name = "Setup_AgentConfigure";
            this.Setup_AgentConfigure.Size = new System.Drawing.Size(213, 22);
            this.Setup_AgentConfigure.Text = "音声設定";
            this.Setup_AgentConfigure.Click += new System.EventHandler(this.Setup_AgentConfigure_Click);
            // 
            // Setup_FontPrefsEditor
            // 
            this.Setup_FontPrefsEditor.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.Setup_FontPrefsEditor.Name = "Setup_FontPrefsEditor";
            this.Setup_FontPrefsEditor.Size = new System.Drawing.Size(213, 22);
            this.Setup_FontPrefsEditor.Text = "フォント設定";
            this.Setup_FontPrefsEditor.Click += new System.EventHandler(this.Setup_FontPrefsEditor_Click);
            // 
            // Edit_Style
            // 
            this.Edit_Style.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.Edit_Style.Name = "Edit_Style";
            this.Edit_Style.Size = new System.Drawing.Size(213, 22);
            this.Edit_Style.Text = "翻訳スタイルマネージャ";
            this.Edit_Style.Click += new System.EventHandler(this.Edit_Style_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(210, 6);
            // 
            // settingPanel
            // 
            this.settingPanel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.settingPanel.Name = "settingPanel";
            this.settingPanel.Size = new System.Drawing.Size(213, 22);
            this.settingPanel.Text = "パネル設定";
            this.settingPanel.Click += new System.EventHandler(this.settingPanel_Click);
            // 
            // watchPanel
            // 
            this.watchPanel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.watchPanel.Name = "watchPanel";
            this.watchPanel.Size = new System.Drawing.Size(213, 22);
            this.watchPanel.Text = "監視設定";
            this.watchPanel.Click += new System.EventHandler(this.watchPanel_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(210, 6);
            // 
            // Setup_Proxy
            // 
            this.Setup_Proxy.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.Setup_Proxy.Name = "Setup_Proxy";
            this.Setup_Proxy.Size = new System.Drawing.Size(213, 22);
            this.Setup_Proxy.Text = "HTTPプロキシ翻訳の設定";
            this.Setup_Proxy.Click += new System.EventHandler(this.Setup_Proxy_Click);
            // 
            // Setup_UDFolder
            // 
            this.Setup_UDFolder.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.Setup_UDFolder.Name = "Setup_UDFolder";
            this.Setup_UDFolder.Size = new System.Drawing.Size(213, 22);
            this.Setup_UDFolder.Text = "ユーザデータフォルダの設定";
            this.Setup_UDFolder.Click += new System.EventHandler(this.Setup_UDFolder_Click);
            // 
            // Up_UD
            // 
            this.Up_UD.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.Up_UD.Name = "Up_UD";
            this.Up_UD.Size = new System.Drawing.Size(213, 22);
            this.Up_UD.Text = "ユーザデータ更新ツール";
            this.Up_UD.Click += new System.EventHandler(this.Up_UD_Click);
            // 
            // Convert_TechDic
            // 
            this.Convert_TechDic.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.Convert_TechDic.Name = "Convert_TechDic";
            this.Convert_TechDic.Size = new System.Drawing.Size(213, 22);
            this.Convert_TechDic.Text = "専門辞書コンバータ";
            this.Convert_TechDic.Click += new System.EventHandler(this.Convert_TechDic_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Location = new System.Drawing.Point(0, 122);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(270, 35);
            this.panel3.TabIndex = 3;
            // 
            // CheckProcess
            // 
            this.CheckProcess.Interval = 1000;
            this.CheckProcess.Tick += new System.EventHandler(this.CheckProcess_Tick);
            // 
            // NewPanelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LemonChiffon;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(270, 149);
            this.ContextMenuStrip = this.cmsNotifyIcon;
            this.Controls.Add(this.toolStrip4);
            this.Controls.Add(this.toolStrip3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tsPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "NewPanelForm";
            this.Text = "操作パネル";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PanelForm_FormClosing);
            this.Load += new System.EventHandler(this.PanelForm_Load);
            this.Shown += new System.EventHandler(this.PanelForm_Shown);
            this.Resize += new System.EventHandler(this.NewPanelForm_Resize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tsPanel.ResumeLayout(false);
            this.tsPanel.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.translateFolderWatcher)).EndInit();
            this.cmsNotifyIcon.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.toolStrip5.ResumeLayout(false);
            this.toolStrip5.PerformLayout();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
