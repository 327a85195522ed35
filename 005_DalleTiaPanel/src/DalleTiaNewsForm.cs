/*
 * Shows one web page in a window filled by a docked WebBrowser, whose address comes from the
 * constructor or NewsURL. Load navigates to that address, and Navigating lets only that address
 * load in place; any other link goes to a separate browser window and is cancelled here.
 * FormClosing disposes the browser. Set NewsURL before the form loads, because both Load and
 * Navigating read it.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalleTia.Panel
{
    public class DalleTiaNewsForm : Form
    {
        #region Variables

        private string m_newsURL;
        private System.ComponentModel.IContainer components;
        private WebBrowser wbNews;

        #endregion

        #region Properties

        public string NewsURL
        {
            get
            {
                return m_newsURL;
            }
            set
            {
                m_newsURL = value;
            }
        }

        #endregion

        #region Constructor

        public DalleTiaNewsForm()
        {
            InitializeComponent();
        }

        public DalleTiaNewsForm(string newsURL) : this()
        {
            m_newsURL = newsURL;
        }

        #endregion

        #region Form methods

        private void DalleTiaNewsForm_Load(object sender, EventArgs e)
        {
            try
            {
                // A failed navigation is swallowed, so the window just stays blank instead of
                // raising an error.
                wbNews.Navigate(m_newsURL);
            }
            catch { }
        }

        private void DalleTiaNewsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The browser control is released as the window closes, before the form's own
                // Dispose runs.
                wbNews.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Only a URL equal to m_newsURL (as a Uri, so the browser's normalized form counts) stays in
        /// this window; every other link opens in a separate browser window.
        /// </summary>
        private void wbNews_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            string navigateURL = e.Url.ToString();
            
            // m_newsURL must be an absolute URL here; a null or relative value makes new Uri throw
            // inside the event handler.
            if (e.Url != new Uri(m_newsURL))
            {
                try
                {
                    // Navigate with true opens the target in a new browser window rather than in
                    // wbNews.
                    wbNews.Navigate(navigateURL, true);
                }
                catch { }
                // Cancelling keeps the news page in this window after the link has been handed
                // off.
                e.Cancel = true;
            }
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.wbNews = new WebBrowser();
            this.SuspendLayout();
            // 
            // wbNews
            // 
            this.wbNews.AllowWebBrowserDrop = false;
            this.wbNews.Dock = DockStyle.Fill;
            this.wbNews.IsWebBrowserContextMenuEnabled = false;
            this.wbNews.Location = new Point(0, 0);
            this.wbNews.MinimumSize = new Size(20, 20);
            this.wbNews.Name = "wbNews";
            this.wbNews.Size = new Size(632, 446);
            this.wbNews.TabIndex = 0;
            this.wbNews.Navigating += new WebBrowserNavigatingEventHandler(this.wbNews_Navigating);
            // 
            // DalleTiaNewsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(632, 446);
            this.Controls.Add(this.wbNews);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DalleTiaNewsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DalleTiaニュース";
            this.FormClosing += new FormClosingEventHandler(this.DalleTiaNewsForm_FormClosing);
            this.Load += new EventHandler(this.DalleTiaNewsForm_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
