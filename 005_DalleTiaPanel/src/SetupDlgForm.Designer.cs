namespace DalleTia.Panel
{
    partial class SetupDlgForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.tcSetupDlg = new System.Windows.Forms.TabControl();
            this.tpPanel = new System.Windows.Forms.TabPage();
            this.ckIcon = new System.Windows.Forms.CheckBox();
            this.ckAutoTransFolder = new System.Windows.Forms.CheckBox();
            this.btSetTransFolderPath = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tbTransFolderPath = new System.Windows.Forms.TextBox();
            this.ckCheckNews = new System.Windows.Forms.CheckBox();
            this.ckGuide = new System.Windows.Forms.CheckBox();
            this.cbShowIcon = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ckShowIppatsu = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbShowTitle = new System.Windows.Forms.ComboBox();
            this.ckResident = new System.Windows.Forms.CheckBox();
            this.ckHideDblclick = new System.Windows.Forms.CheckBox();
            this.ckTopMost = new System.Windows.Forms.CheckBox();
            this.tpWatch = new System.Windows.Forms.TabPage();
            this.gbWatchModifyKey = new System.Windows.Forms.GroupBox();
            this.ckWatch_Shift = new System.Windows.Forms.CheckBox();
            this.ckWatch_Ctrl = new System.Windows.Forms.CheckBox();
            this.ckWatch_Alt = new System.Windows.Forms.CheckBox();
            this.gbWatchCommand = new System.Windows.Forms.GroupBox();
            this.rbWatch_Translate = new System.Windows.Forms.RadioButton();
            this.rbWatch_Lookup = new System.Windows.Forms.RadioButton();
            this.rbWatch_Speech = new System.Windows.Forms.RadioButton();
            this.gbWatchMethod = new System.Windows.Forms.GroupBox();
            this.rbWatch_Clipboard = new System.Windows.Forms.RadioButton();
            this.rbWatch_Touch = new System.Windows.Forms.RadioButton();
            this.ckWatch = new System.Windows.Forms.CheckBox();
            this.btSetupDlg_OK = new System.Windows.Forms.Button();
            this.btSetupDlg_Cancel = new System.Windows.Forms.Button();
            this.transFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.tcSetupDlg.SuspendLayout();
            this.tpPanel.SuspendLayout();
            this.tpWatch.SuspendLayout();
            this.gbWatchModifyKey.SuspendLayout();
            this.gbWatchCommand.SuspendLayout();
            this.gbWatchMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcSetupDlg
            // 
            this.tcSetupDlg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tcSetupDlg.Controls.Add(this.tpPanel);
            this.tcSetupDlg.Controls.Add(this.tpWatch);
            this.tcSetupDlg.Location = new System.Drawing.Point(6, 6);
            this.tcSetupDlg.Name = "tcSetupDlg";
            this.tcSetupDlg.SelectedIndex = 0;
            this.tcSetupDlg.Size = new System.Drawing.Size(320, 286);
            this.tcSetupDlg.TabIndex = 0;
            // 
            // tpPanel
            // 
            this.tpPanel.Controls.Add(this.ckIcon);
            this.tpPanel.Controls.Add(this.ckAutoTransFolder);
            this.tpPanel.Controls.Add(this.btSetTransFolderPath);
            this.tpPanel.Controls.Add(this.label3);
            this.tpPanel.Controls.Add(this.tbTransFolderPath);
            this.tpPanel.Controls.Add(this.ckCheckNews);
            this.tpPanel.Controls.Add(this.ckGuide);
            this.tpPanel.Controls.Add(this.cbShowIcon);
            this.tpPanel.Controls.Add(this.label2);
            this.tpPanel.Controls.Add(this.ckShowIppatsu);
            this.tpPanel.Controls.Add(this.label1);
            this.tpPanel.Controls.Add(this.cbShowTitle);
            this.tpPanel.Controls.Add(this.ckResident);
            this.tpPanel.Controls.Add(this.ckHideDblclick);
            this.tpPanel.Controls.Add(this.ckTopMost);
            this.tpPanel.Location = new System.Drawing.Point(4, 22);
            this.tpPanel.Name = "tpPanel";
            this.tpPanel.Padding = new System.Windows.Forms.Padding(3);
            this.tpPanel.Size = new System.Drawing.Size(312, 260);
            this.tpPanel.TabIndex = 0;
            this.tpPanel.Text = "全般";
            this.tpPanel.UseVisualStyleBackColor = true;
            // 
            // ckIcon
            // 
            this.ckIcon.AutoSize = true;
            this.ckIcon.Location = new System.Drawing.Point(19, 155);
            this.ckIcon.Name = "ckIcon";
            this.ckIcon.Size = new System.Drawing.Size(246, 16);
            this.ckIcon.TabIndex = 14;
            this.ckIcon.Text = "操作パネル最小化時に翻訳アイコンを表示する";
            this.ckIcon.UseVisualStyleBackColor = true;
            this.ckIcon.Visible = false;
            // 
            // ckAutoTransFolder
            // 
            this.ckAutoTransFolder.AutoSize = true;
            this.ckAutoTransFolder.Location = new System.Drawing.Point(19, 184);
            this.ckAutoTransFolder.Name = "ckAutoTransFolder";
            this.ckAutoTransFolder.Size = new System.Drawing.Size(279, 16);
            this.ckAutoTransFolder.TabIndex = 10;
            this.ckAutoTransFolder.Text = "翻訳フォルダに保存したファイルを翻訳エディタで開く(&A)";
            this.ckAutoTransFolder.UseVisualStyleBackColor = true;
            this.ckAutoTransFolder.Visible = false;
            // 
            // btSetTransFolderPath
            // 
            this.btSetTransFolderPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSetTransFolderPath.AutoSize = true;
            this.btSetTransFolderPath.Location = new System.Drawing.Point(267, 210);
            this.btSetTransFolderPath.Name = "btSetTransFolderPath";
            this.btSetTransFolderPath.Size = new System.Drawing.Size(27, 23);
            this.btSetTransFolderPath.TabIndex = 13;
            this.btSetTransFolderPath.Text = "…";
            this.btSetTransFolderPath.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btSetTransFolderPath.UseVisualStyleBackColor = true;
            this.btSetTransFolderPath.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 215);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "翻訳フォルダのパス(&F)";
            this.label3.Visible = false;
            // 
            // tbTransFolderPath
            // 
            this.tbTransFolderPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTransFolderPath.Location = new System.Drawing.Point(150, 212);
            this.tbTransFolderPath.Name = "tbTransFolderPath";
            this.tbTransFolderPath.ReadOnly = true;
            this.tbTransFolderPath.Size = new System.Drawing.Size(109, 19);
            this.tbTransFolderPath.TabIndex = 12;
            this.tbTransFolderPath.Visible = false;
            // 
            // ckCheckNews
            // 
            this.ckCheckNews.AutoSize = true;
            this.ckCheckNews.Location = new System.Drawing.Point(19, 66);
            this.ckCheckNews.Name = "ckCheckNews";
            this.ckCheckNews.Size = new System.Drawing.Size(265, 16);
            this.ckCheckNews.TabIndex = 9;
            this.ckCheckNews.Text = "起動時にDalleTiaニュースの更新をチェックする(&C)";
            this.ckCheckNews.UseVisualStyleBackColor = true;
            // 
            // ckGuide
            // 
            this.ckGuide.AutoSize = true;
            this.ckGuide.Location = new System.Drawing.Point(19, 44);
            this.ckGuide.Name = "ckGuide";
            this.ckGuide.Size = new System.Drawing.Size(169, 16);
            this.ckGuide.TabIndex = 2;
            this.ckGuide.Text = "コリャ英和！ナビを表示する(&N)";
            this.ckGuide.UseVisualStyleBackColor = true;
            this.ckGuide.Visible = false;
            // 
            // cbShowIcon
            // 
            this.cbShowIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowIcon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShowIcon.FormattingEnabled = true;
            this.cbShowIcon.Items.AddRange(new object[] {
            "[選択翻訳]アイコンを表示する",
            "[選択辞書引き]アイコンを表示する",
            "表示しない"});
            this.cbShowIcon.Location = new System.Drawing.Point(19, 106);
            this.cbShowIcon.Name = "cbShowIcon";
            this.cbShowIcon.Size = new System.Drawing.Size(265, 20);
            this.cbShowIcon.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "操作パネル最小化時(&P)";
            // 
            // ckShowIppatsu
            // 
            this.ckShowIppatsu.AutoSize = true;
            this.ckShowIppatsu.Location = new System.Drawing.Point(219, 44);
            this.ckShowIppatsu.Name = "ckShowIppatsu";
            this.ckShowIppatsu.Size = new System.Drawing.Size(146, 16);
            this.ckShowIppatsu.TabIndex = 3;
            this.ckShowIppatsu.Text = "一発ボタンを表示する( &I )";
            this.ckShowIppatsu.UseVisualStyleBackColor = true;
            this.ckShowIppatsu.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "ボタン名の表示(&B)";
            this.label1.Visible = false;
            // 
            // cbShowTitle
            // 
            this.cbShowTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShowTitle.FormattingEnabled = true;
            this.cbShowTitle.Items.AddRange(new object[] {
            "表示しない",
            "いくつかのボタン名を表示する",
            "すべて表示する"});
            this.cbShowTitle.Location = new System.Drawing.Point(150, 76);
            this.cbShowTitle.Name = "cbShowTitle";
            this.cbShowTitle.Size = new System.Drawing.Size(109, 20);
            this.cbShowTitle.TabIndex = 5;
            this.cbShowTitle.Visible = false;
            // 
            // ckResident
            // 
            this.ckResident.AutoSize = true;
            this.ckResident.Location = new System.Drawing.Point(19, 44);
            this.ckResident.Name = "ckResident";
            this.ckResident.Size = new System.Drawing.Size(83, 16);
            this.ckResident.TabIndex = 8;
            this.ckResident.Text = "常駐する(&R)";
            this.ckResident.UseVisualStyleBackColor = true;
            // 
            // ckHideDblclick
            // 
            this.ckHideDblclick.AutoSize = true;
            this.ckHideDblclick.Location = new System.Drawing.Point(219, 21);
            this.ckHideDblclick.Name = "ckHideDblclick";
            this.ckHideDblclick.Size = new System.Drawing.Size(172, 16);
            this.ckHideDblclick.TabIndex = 1;
            this.ckHideDblclick.Text = "ダブルクリックで非表示にする(&D)";
            this.ckHideDblclick.UseVisualStyleBackColor = true;
            this.ckHideDblclick.Visible = false;
            // 
            // ckTopMost
            // 
            this.ckTopMost.AutoSize = true;
            this.ckTopMost.Location = new System.Drawing.Point(19, 21);
            this.ckTopMost.Name = "ckTopMost";
            this.ckTopMost.Size = new System.Drawing.Size(136, 16);
            this.ckTopMost.TabIndex = 0;
            this.ckTopMost.Text = "最も前面に表示する(&T)";
            this.ckTopMost.UseVisualStyleBackColor = true;
            // 
            // tpWatch
            // 
            this.tpWatch.Controls.Add(this.gbWatchModifyKey);
            this.tpWatch.Controls.Add(this.gbWatchCommand);
            this.tpWatch.Controls.Add(this.gbWatchMethod);
            this.tpWatch.Controls.Add(this.ckWatch);
            this.tpWatch.Location = new System.Drawing.Point(4, 22);
            this.tpWatch.Name = "tpWatch";
            this.tpWatch.Padding = new System.Windows.Forms.Padding(3);
            this.tpWatch.Size = new System.Drawing.Size(312, 260);
            this.tpWatch.TabIndex = 1;
            this.tpWatch.Text = "監視";
            this.tpWatch.UseVisualStyleBackColor = true;
            // 
            // gbWatchModifyKey
            // 
            this.gbWatchModifyKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbWatchModifyKey.Controls.Add(this.ckWatch_Shift);
            this.gbWatchModifyKey.Controls.Add(this.ckWatch_Ctrl);
            this.gbWatchModifyKey.Controls.Add(this.ckWatch_Alt);
            this.gbWatchModifyKey.Location = new System.Drawing.Point(22, 188);
            this.gbWatchModifyKey.Name = "gbWatchModifyKey";
            this.gbWatchModifyKey.Size = new System.Drawing.Size(260, 50);
            this.gbWatchModifyKey.TabIndex = 3;
            this.gbWatchModifyKey.TabStop = false;
            this.gbWatchModifyKey.Text = "キー押下中のみタッチを実行する";
            // 
            // ckWatch_Shift
            // 
            this.ckWatch_Shift.AutoSize = true;
            this.ckWatch_Shift.Location = new System.Drawing.Point(22, 22);
            this.ckWatch_Shift.Name = "ckWatch_Shift";
            this.ckWatch_Shift.Size = new System.Drawing.Size(63, 16);
            this.ckWatch_Shift.TabIndex = 0;
            this.ckWatch_Shift.Text = "Shift(&S)";
            this.ckWatch_Shift.UseVisualStyleBackColor = true;
            // 
            // ckWatch_Ctrl
            // 
            this.ckWatch_Ctrl.AutoSize = true;
            this.ckWatch_Ctrl.Location = new System.Drawing.Point(96, 22);
            this.ckWatch_Ctrl.Name = "ckWatch_Ctrl";
            this.ckWatch_Ctrl.Size = new System.Drawing.Size(59, 16);
            this.ckWatch_Ctrl.TabIndex = 1;
            this.ckWatch_Ctrl.Text = "Ctrl(&C)";
            this.ckWatch_Ctrl.UseVisualStyleBackColor = true;
            // 
            // ckWatch_Alt
            // 
            this.ckWatch_Alt.AutoSize = true;
            this.ckWatch_Alt.Location = new System.Drawing.Point(165, 22);
            this.ckWatch_Alt.Name = "ckWatch_Alt";
            this.ckWatch_Alt.Size = new System.Drawing.Size(55, 16);
            this.ckWatch_Alt.TabIndex = 2;
            this.ckWatch_Alt.Text = "Alt(&A)";
            this.ckWatch_Alt.UseVisualStyleBackColor = true;
            // 
            // gbWatchCommand
            // 
            this.gbWatchCommand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbWatchCommand.Controls.Add(this.rbWatch_Translate);
            this.gbWatchCommand.Controls.Add(this.rbWatch_Lookup);
            this.gbWatchCommand.Controls.Add(this.rbWatch_Speech);
            this.gbWatchCommand.Location = new System.Drawing.Point(22, 117);
            this.gbWatchCommand.Name = "gbWatchCommand";
            this.gbWatchCommand.Size = new System.Drawing.Size(260, 50);
            this.gbWatchCommand.TabIndex = 2;
            this.gbWatchCommand.TabStop = false;
            this.gbWatchCommand.Text = "実行する機能";
            // 
            // rbWatch_Translate
            // 
            this.rbWatch_Translate.AutoSize = true;
            this.rbWatch_Translate.Location = new System.Drawing.Point(22, 22);
            this.rbWatch_Translate.Name = "rbWatch_Translate";
            this.rbWatch_Translate.Size = new System.Drawing.Size(62, 16);
            this.rbWatch_Translate.TabIndex = 0;
            this.rbWatch_Translate.Text = "翻訳(&T)";
            this.rbWatch_Translate.UseVisualStyleBackColor = true;
            // 
            // rbWatch_Lookup
            // 
            this.rbWatch_Lookup.AutoSize = true;
            this.rbWatch_Lookup.Location = new System.Drawing.Point(97, 22);
            this.rbWatch_Lookup.Name = "rbWatch_Lookup";
            this.rbWatch_Lookup.Size = new System.Drawing.Size(84, 16);
            this.rbWatch_Lookup.TabIndex = 1;
            this.rbWatch_Lookup.Text = "辞書引き(&D)";
            this.rbWatch_Lookup.UseVisualStyleBackColor = true;
            // 
            // rbWatch_Speech
            // 
            this.rbWatch_Speech.AutoSize = true;
            this.rbWatch_Speech.Location = new System.Drawing.Point(197, 22);
            this.rbWatch_Speech.Name = "rbWatch_Speech";
            this.rbWatch_Speech.Size = new System.Drawing.Size(107, 16);
            this.rbWatch_Speech.TabIndex = 2;
            this.rbWatch_Speech.Text = "音声読み上げ(&P)";
            this.rbWatch_Speech.UseVisualStyleBackColor = true;
            this.rbWatch_Speech.Visible = false;
            // 
            // gbWatchMethod
            // 
            this.gbWatchMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbWatchMethod.Controls.Add(this.rbWatch_Clipboard);
            this.gbWatchMethod.Controls.Add(this.rbWatch_Touch);
            this.gbWatchMethod.Location = new System.Drawing.Point(22, 52);
            this.gbWatchMethod.Name = "gbWatchMethod";
            this.gbWatchMethod.Size = new System.Drawing.Size(260, 50);
            this.gbWatchMethod.TabIndex = 1;
            this.gbWatchMethod.TabStop = false;
            this.gbWatchMethod.Text = "監視の方法";
            // 
            // rbWatch_Clipboard
            // 
            this.rbWatch_Clipboard.AutoSize = true;
            this.rbWatch_Clipboard.Location = new System.Drawing.Point(103, 21);
            this.rbWatch_Clipboard.Name = "rbWatch_Clipboard";
            this.rbWatch_Clipboard.Size = new System.Drawing.Size(99, 16);
            this.rbWatch_Clipboard.TabIndex = 1;
            this.rbWatch_Clipboard.Text = "クリップボード(&B)";
            this.rbWatch_Clipboard.UseVisualStyleBackColor = true;
            // 
            // rbWatch_Touch
            // 
            this.rbWatch_Touch.AutoSize = true;
            this.rbWatch_Touch.Location = new System.Drawing.Point(22, 21);
            this.rbWatch_Touch.Name = "rbWatch_Touch";
            this.rbWatch_Touch.Size = new System.Drawing.Size(63, 16);
            this.rbWatch_Touch.TabIndex = 0;
            this.rbWatch_Touch.Text = "タッチ(&U)";
            this.rbWatch_Touch.UseVisualStyleBackColor = true;
            // 
            // ckWatch
            // 
            this.ckWatch.AutoSize = true;
            this.ckWatch.Location = new System.Drawing.Point(19, 21);
            this.ckWatch.Name = "ckWatch";
            this.ckWatch.Size = new System.Drawing.Size(84, 16);
            this.ckWatch.TabIndex = 0;
            this.ckWatch.Text = "監視する(&W)";
            this.ckWatch.UseVisualStyleBackColor = true;
            // 
            // btSetupDlg_OK
            // 
            this.btSetupDlg_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSetupDlg_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSetupDlg_OK.Location = new System.Drawing.Point(170, 298);
            this.btSetupDlg_OK.Name = "btSetupDlg_OK";
            this.btSetupDlg_OK.Size = new System.Drawing.Size(75, 23);
            this.btSetupDlg_OK.TabIndex = 1;
            this.btSetupDlg_OK.Text = "OK";
            this.btSetupDlg_OK.UseVisualStyleBackColor = true;
            this.btSetupDlg_OK.Click += new System.EventHandler(this.btSetupDlg_OK_Click);
            // 
            // btSetupDlg_Cancel
            // 
            this.btSetupDlg_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSetupDlg_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btSetupDlg_Cancel.Location = new System.Drawing.Point(251, 298);
            this.btSetupDlg_Cancel.Name = "btSetupDlg_Cancel";
            this.btSetupDlg_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btSetupDlg_Cancel.TabIndex = 2;
            this.btSetupDlg_Cancel.Text = "キャンセル";
            this.btSetupDlg_Cancel.UseVisualStyleBackColor = true;
            // 
            // SetupDlgForm
            // 
            this.AcceptButton = this.btSetupDlg_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btSetupDlg_Cancel;
            this.ClientSize = new System.Drawing.Size(332, 327);
            this.Controls.Add(this.btSetupDlg_Cancel);
            this.Controls.Add(this.btSetupDlg_OK);
            this.Controls.Add(this.tcSetupDlg);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(340, 361);
            this.Name = "SetupDlgForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "操作パネルの設定";
            this.Load += new System.EventHandler(this.SetupDlgForm_Load);
            this.tcSetupDlg.ResumeLayout(false);
            this.tpPanel.ResumeLayout(false);
            this.tpPanel.PerformLayout();
            this.tpWatch.ResumeLayout(false);
            this.tpWatch.PerformLayout();
            this.gbWatchModifyKey.ResumeLayout(false);
            this.gbWatchModifyKey.PerformLayout();
            this.gbWatchCommand.ResumeLayout(false);
            this.gbWatchCommand.PerformLayout();
            this.gbWatchMethod.ResumeLayout(false);
            this.gbWatchMethod.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tcSetupDlg;
        private System.Windows.Forms.TabPage tpWatch;
        private System.Windows.Forms.Button btSetupDlg_OK;
        private System.Windows.Forms.Button btSetupDlg_Cancel;
        private System.Windows.Forms.CheckBox ckWatch;
        private System.Windows.Forms.RadioButton rbWatch_Lookup;
        private System.Windows.Forms.RadioButton rbWatch_Translate;
        private System.Windows.Forms.RadioButton rbWatch_Clipboard;
        private System.Windows.Forms.RadioButton rbWatch_Touch;
        private System.Windows.Forms.CheckBox ckWatch_Alt;
        private System.Windows.Forms.CheckBox ckWatch_Ctrl;
        private System.Windows.Forms.CheckBox ckWatch_Shift;
        private System.Windows.Forms.TabPage tpPanel;
        private System.Windows.Forms.CheckBox ckShowIppatsu;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbShowTitle;
        private System.Windows.Forms.CheckBox ckResident;
        private System.Windows.Forms.CheckBox ckHideDblclick;
        private System.Windows.Forms.CheckBox ckTopMost;
        private System.Windows.Forms.ComboBox cbShowIcon;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ckGuide;
        private System.Windows.Forms.RadioButton rbWatch_Speech;
        private System.Windows.Forms.GroupBox gbWatchCommand;
        private System.Windows.Forms.GroupBox gbWatchMethod;
        private System.Windows.Forms.GroupBox gbWatchModifyKey;
        private System.Windows.Forms.CheckBox ckCheckNews;
        private System.Windows.Forms.Button btSetTransFolderPath;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbTransFolderPath;
        private System.Windows.Forms.FolderBrowserDialog transFolderBrowserDialog;
        private System.Windows.Forms.CheckBox ckAutoTransFolder;
        private System.Windows.Forms.CheckBox ckIcon;
    }
}
