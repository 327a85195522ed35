/*
 * Shows a resizable window filled by a browser control with drops, context menu and scroll bars
 * off; its load, closing and navigation handlers are attached but empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalleTia.Panel
{
    public class TouchForm : Form
    {
        private IContainer components;
        private WebBrowser wbResult;

        public TouchForm()
        {
            InitializeComponent();
        }

        private void TouchForm_Load(object sender, EventArgs e)
        {

        }

        private void TouchForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void wbResult_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the container only on an explicit Dispose, not from the finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The browser docks to fill the 308 by 369 client area, so it resizes with the window.
        /// </summary>
        private void InitializeComponent()
        {
            this.wbResult = new WebBrowser();
            this.SuspendLayout();
            // 
            // wbResult
            // 
            this.wbResult.AllowWebBrowserDrop = false;
            this.wbResult.Dock = DockStyle.Fill;
            this.wbResult.IsWebBrowserContextMenuEnabled = false;
            this.wbResult.Location = new Point(0, 0);
            this.wbResult.Margin = new Padding(0);
            this.wbResult.MinimumSize = new Size(20, 20);
            this.wbResult.Name = "wbResult";
            this.wbResult.ScrollBarsEnabled = false;
            this.wbResult.Size = new Size(308, 369);
            this.wbResult.TabIndex = 1;
            this.wbResult.Url = new Uri("", UriKind.Relative);
            this.wbResult.Navigating += new WebBrowserNavigatingEventHandler(this.wbResult_Navigating);
            // 
            // TouchForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(308, 369);
            this.Controls.Add(this.wbResult);
            this.Name = "TouchForm";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Load += new EventHandler(this.TouchForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.TouchForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
