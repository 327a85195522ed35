/*
 * A small top-most tool window whose one large button captures something from the frontmost
 * window: selected text, a single file path, or an OE mail. Load creates the SelectionSniffer COM
 * helper, the button click picks a capture by SniffType and stores the outcome in the fields
 * behind Sniffed and SniffedText, and FormClosed releases the helper. The text capture uses the
 * helper's return value; the file and mail captures clear the clipboard, trigger the helper once
 * and then poll the clipboard. Both buttons carry a DialogResult, so a click also closes the
 * dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using SELECTIONSNIFFERLib;

namespace DalleTia.Panel
{
    // SniffType
    public enum SniffType
    {
        /// <summary>
        /// Each value selects one branch of btSniffer_Click.
        /// </summary>
        SniffText,
        SniffFile,
        SniffMail,
    }

    /// <summary>
    /// 取得形式選択ガイドフォーム
    /// </summary>
    public class SnifferForm : Form
    {
        /// <summary>
        /// The IE Version value read here picks which of the five per-version keys below is
        /// searched for the OEInfo_ClipFormat value.
        /// </summary>
        private const string _OEI_REGKEY_IE = "SOFTWARE\\Microsoft\\Internet Explorer";
        private const string _OEI_REGSUBKEY_IEVER = "Version";
        private const string _OEI_REGKEY_TO_V06 = "SOFTWARE\\DalleTia_Corp\\KoryaV16\\OEInfo\\to06";
        private const string _OEI_REGKEY_TO_V07 = "SOFTWARE\\DalleTia_Corp\\KoryaV16\\OEInfo\\to07";
        private const string _OEI_REGKEY_TO_V08 = "SOFTWARE\\DalleTia_Corp\\KoryaV16\\OEInfo\\to08";
        private const string _OEI_REGKEY_TO_V09 = "SOFTWARE\\DalleTia_Corp\\KoryaV16\\OEInfo\\to09";
        private const string _OEI_REGKEY_TO_V10 = "SOFTWARE\\DalleTia_Corp\\KoryaV16\\OEInfo\\to10";
        private const string _OEI_REGSUBKEY_OECLIPFORMAT = "OEInfo_ClipFormat";

        /// <summary>
        /// Stays null if creation failed in Load, and every capture command then returns false.
        /// </summary>
        private SelectionSniffer m_selsniff;
        // 取得形式
        private SniffType m_sniffType;
        // 取得成功
        private bool m_sniffed;
        // 取得テキスト
        private string m_sniffedText;

        /// <summary>
        /// 取得形式プロパティ
        /// </summary>
        public SniffType SniffType {
            // Can be changed after construction; the switch in btSniffer_Click reads it only at
            // click time.
            set { m_sniffType = value; }
            get { return m_sniffType; }
        }

        /// <summary>
        /// 取得成功プロパティ
        /// </summary>
        public bool Sniffed {
            // False until a button click has run a capture that succeeded.
            get { return m_sniffed; }
        }

        /// <summary>
        /// 取得テキストプロパティ
        /// </summary>
        public string SniffedText {
            get { return m_sniffedText; }
        }
        
        /// <summary>
        /// 取得形式選択ガイドテキストプロパティ
        /// </summary>
        public string GuideText {
            // Writes the big button's caption directly.
            set { btSniffer.Text = value; }
            get { return btSniffer.Text; }
        }

        /// <summary>
        /// 取得形式選択ガイドフォームコンストラクタ
        /// </summary>
        public SnifferForm(SniffType sniffType)
        {
            InitializeComponent();
            m_sniffType = sniffType;
        }

        #region SnifferForm Events
        /// <summary>
        /// ロードイベント
        /// </summary>
        private void SnifferForm_Load(object sender, EventArgs e)
        {
            // Any exception is swallowed so the form still opens, leaving m_selsniff null.
            try {
                // 取得アクセサ生成
                m_selsniff = new SelectionSniffer();
            }
            catch{
            }
        }

        /// <summary>
        /// クローズイベント
        /// </summary>
        private void SnifferForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The helper is only released when Load managed to create it as a COM object.
            if(m_selsniff != null && System.Runtime.InteropServices.Marshal.IsComObject(m_selsniff)) {
                // 取得アクセサリリース
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_selsniff);
            }
        }
        #endregion

        #region Buttons Events
        /// <summary>
        /// 取得ボタンクリック
        /// </summary>
        private void btSniffer_Click(object sender, EventArgs e)
        {
            // 取得形式により
            switch (m_sniffType) {
            case SniffType.SniffText:
                // テキストを取得
                m_sniffed = SniffTextCommand(out m_sniffedText);
                break;
            case SniffType.SniffFile:
                // ファイルパスを取得
                m_sniffed = SniffFileCommand(out m_sniffedText);
                break;
            // The mail capture sets no text, so m_sniffedText keeps whatever an earlier click
            // stored.
            case SniffType.SniffMail:
                // OEの取得
                m_sniffed = SniffMailCommand();
                break;
            }
        }

        /// <summary>
        /// テキストの取得
        /// </summary>
        private bool SniffTextCommand(out string text)
        {
            // Assigned first so the out parameter is empty when no helper exists.
            text = string.Empty;
            // Up to five reads: the first runs at once, and each of the other four follows
            // DoEvents and a 300 ms sleep, so a failing capture blocks about 1.2 s.
            if (m_selsniff != null) {
                Clipboard.Clear();
                // 数回やってみる
                for (int t = 0; t < 5; t++ ) {
                    // ２回目以降はイベント処理と待機を行う
                    if (t > 0) {
                        // プチフリ緩和
                        Application.DoEvents();
                        // 待機
                        Thread.Sleep(300);
                    }
                    // テキストの取得
                    text = m_selsniff.GetFrontmostWindowSelection();
                    // 取得できたら終わり 
                    if (!string.IsNullOrEmpty(text)) {
                        // 取得成功
                        return true;
                    }
                }
            }
            // 取得失敗
            return false;
        }

        /// <summary>
        /// ファイルパスの取得
        /// </summary>
        private bool SniffFileCommand(out string path)
        {
            // Left empty when the helper is missing or no single path appears.
            path = string.Empty;
            if (m_selsniff != null) {
                // Clearing first means any FileDrop found below came after the helper call, not
                // from earlier clipboard content.
                Clipboard.Clear();
                // 取得を行う
                m_selsniff.GetFrontmostWindowSelection();
                // 数回やってみる
                for (int t = 0; t < 5; t++) {
                    // プチフリ緩和
                    Application.DoEvents();
                    // 待機
                    Thread.Sleep(300);
                    // クリップボードにデータがあるか CF_HDROP
                    if (Clipboard.ContainsData(DataFormats.FileDrop)) {
                        // ファイルパスのコレクションを取得
                        string[] paths = (string[])Clipboard.GetData(DataFormats.FileDrop);
                        // １つのファイルのみであれば
                        if (paths.Length == 1) {
                            // リストに保存
                            path = paths[0];
                            // 取得成功
                            return true;
                        }
                    }
                }
            }
            // 取得失敗
            return false;
        }

        /// <summary>
        /// OEメールの取得
        /// </summary>
        private bool SniffMailCommand()
        {
            // OEのクリップフォーマット
            if (m_selsniff != null) {
                // 文字列取得
                string oei = GetOEInfoString();
                // ないなら
                if (string.IsNullOrEmpty(oei)) {
                    // キャンセル
                    return false;
                }

                // Success is only the presence of data in that format; nothing is read from the
                // clipboard.
                Clipboard.Clear();
                // 取得を行う
                m_selsniff.GetFrontmostWindowSelection();
                // 数回やってみる
                for (int t = 0; t < 5; t++) {
                    // プチフリ緩和
                    Application.DoEvents();
                    // 待機
                    Thread.Sleep(300);
                    // クリップボードにデータがあるか
                    if (Clipboard.ContainsData(oei)) {
                        // メールが取得された
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// IEのバージョンから、Out_ExpressInfoの文字列を取得する 
        /// </summary>
        private string GetOEInfoString()
        {
            // A missing IE key gives 0, which maps to the to06 key like any value up to 60.
            int ieversion = GetIEVersion();

            string rootkey;
            // Traced: "6.0.2900" gives 60 and to06, "7.0.5730" gives 70 and to07, "8.0.x" gives 80
            // and to08.
            if (ieversion <= 60) {
                rootkey = _OEI_REGKEY_TO_V06;
            }
            else if (ieversion <= 70) {
                rootkey = _OEI_REGKEY_TO_V07;
            }
            else if (ieversion <= 80) {
                rootkey = _OEI_REGKEY_TO_V08;
            }
            else if (ieversion <= 90) {
                rootkey = _OEI_REGKEY_TO_V09;
            }
            else if (ieversion <= 100) {
                rootkey = _OEI_REGKEY_TO_V10;
            }
            else {
                // Any value above 100, such as 501 from "5.01.2262.0000", also ends at the to06
                // key.
                rootkey = _OEI_REGKEY_TO_V06;
            }

            // Returned as null when the key or value does not exist.
            string oeiclipformat = null;
            Microsoft.Win32.RegistryKey regoeroot = 
                Microsoft.Win32.Registry.LocalMachine.OpenSubKey(rootkey);
            if (regoeroot != null) {
                oeiclipformat = 
                    (string)regoeroot.GetValue(_OEI_REGSUBKEY_OECLIPFORMAT);
                // The key is closed once the value has been read.
                regoeroot.Close();
            }

            return oeiclipformat;
        }

        /// <summary>
        /// IEのバージョンを取得する 
        /// </summary>
        private int GetIEVersion()
        {
            // Kept at 0 when the IE key cannot be opened.
            int ieversion = 0;

            Microsoft.Win32.RegistryKey regieroot = 
                Microsoft.Win32.Registry.LocalMachine.OpenSubKey(_OEI_REGKEY_IE);
            if (regieroot != null) {
                string ievstring = (string)regieroot.GetValue(_OEI_REGSUBKEY_IEVER);
                regieroot.Close();
                // バージョンを数字に変換する 例"5.01.2262.0000" → 501
                string s = "";
                // Counts dots: the first dot is skipped and the second stops the loop, so only the
                // major digits and the first minor field are joined, e.g. "7.0.5730.13" becomes
                // "70".
                int ipn = 0;
                for (int ix = 0; ix < ievstring.Length; ix++) {
                    if (ievstring[ix] == '.') {
                        if (ipn > 0) break;
                        else ipn++;
                    }
                    else s += ievstring[ix];
                }
                // Parses the joined digits, so "9.0.8112" yields 90.
                ieversion = int.Parse(s);
            }

            return ieversion;
        }
        #endregion

        #region Windows フォーム デザイナによって生成されたコード
        private IContainer components;
        private Button btSniffer;
        private Button btCancel;

        /// <summary>
        /// Empty; the dialog closes through the button's DialogResult.Cancel, also set as the
        /// form's CancelButton.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e) {

        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when it exists, before the base Form cleanup.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btSniffer = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btSniffer
            // 
            this.btSniffer.BackColor = System.Drawing.Color.Transparent;
            this.btSniffer.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSniffer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btSniffer.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btSniffer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btSniffer.Location = new System.Drawing.Point(0, 0);
            this.btSniffer.Name = "btSniffer";
            this.btSniffer.Size = new System.Drawing.Size(216, 72);
            this.btSniffer.TabIndex = 0;
            this.btSniffer.Text = "テキストを選択して押してください。\r\n選択せずに押した場合はツールが起動します。";
            this.btSniffer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSniffer.UseVisualStyleBackColor = false;
            this.btSniffer.Click += new System.EventHandler(this.btSniffer_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(50, 75);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(71, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // SnifferForm
            // 
            this.AcceptButton = this.btSniffer;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(216, 72);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSniffer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SnifferForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SnifferForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SnifferForm_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
