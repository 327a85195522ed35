/*
 * Shows a small borderless, top-most window holding one 16x16 icon, picked by ShowSmallIcon. The
 * Fuchsia background is the transparency key, so only the icon is seen. Setting Start to true runs
 * a timer. On each tick, a hidden window appears beside the mouse cursor, and a visible one hides
 * once the cursor moves outside it. Setting Start to false stops the timer and hides the window.
 * Set ShowSmallIcon before Load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Win32;
using System.Security;
using System.Windows.Forms;

using DalleTia.Panel.Properties;

namespace DalleTia.Panel
{
    public class PanelIconForm : Form
    {
        #region Variables

        private int m_showIcon;
        private bool m_start;
        private System.ComponentModel.IContainer components;
        public PictureBox pbPanelIcon;
        private Timer panelIconTimer;

        #endregion

        #region Properties

        public int ShowSmallIcon
        {
            get
            {
                return m_showIcon;
            }
            set
            {
                m_showIcon = value;
            }
        }

        public bool Start
        {
            get
            {
                return m_start;
            }
            set
            {
                m_start = value;
                if (m_start)
                {
                    panelIconTimer.Start();
                }
                else
                {
                    panelIconTimer.Stop();
                    // Stopping also hides the icon, so it is not left on screen with no tick to
                    // remove it.
                    if (this.Visible)
                    {
                        this.Hide();
                    }
                }
            }
        }

        #endregion

        #region Constructor

        public PanelIconForm()
        {
            InitializeComponent();
        }

        public PanelIconForm(int showIcon) : this()
        {
            m_showIcon = showIcon;
        }

        #endregion

        #region Form methods

        private void PanelIconForm_Load(object sender, EventArgs e)
        {
            StartPosition = FormStartPosition.CenterScreen;

            // Any value other than 0 or 1 leaves the picture box without an image.
            if (m_showIcon == 0)
            {
                // Selection Translator
                pbPanelIcon.Image = Resources.SelTrans_;
            }
            else if (m_showIcon == 1)
            {
                // Selection Dictionary
                pbPanelIcon.Image = Resources.SelDic_;
            }

            // Until Load sets this, a timer started through Start uses the Timer's default
            // interval.
            panelIconTimer.Interval = 500;
        }

        private void PanelIconForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            panelIconTimer.Stop();
        }

        private void PanelIconTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped here and restarted at the end, so the next 500 ms is counted
            // from when this work finishes.
            panelIconTimer.Stop();

            Point cursorPoint = Control.MousePosition;
            if (this.Visible)
            {
                // The window stays shown while the cursor is over it and hides once the cursor
                // leaves its bounds.
                if (!DesktopBounds.Contains(cursorPoint))
                {
                    this.Hide();
                }
            }
            else
            {
                Show(null);
                // With the cursor at (300, 200) the window goes to (298, 188). It is 42x26, so the
                // cursor is inside it and the next tick does not hide it.
                cursorPoint.Offset(-2, -12);
                DesktopLocation = cursorPoint;
            }

            panelIconTimer.Start();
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
            this.components = new System.ComponentModel.Container();
            this.pbPanelIcon = new PictureBox();
            this.panelIconTimer = new Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbPanelIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pbPanelIcon
            // 
            this.pbPanelIcon.BackColor = Color.Transparent;
            this.pbPanelIcon.Location = new Point(21, 5);
            this.pbPanelIcon.Name = "pbPanelIcon";
            this.pbPanelIcon.Size = new Size(16, 16);
            this.pbPanelIcon.TabIndex = 0;
            this.pbPanelIcon.TabStop = false;
            // 
            // panelIconTimer
            // 
            this.panelIconTimer.Tick += new EventHandler(this.PanelIconTimer_Tick);
            // 
            // PanelIconForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Fuchsia;
            this.ClientSize = new Size(42, 26);
            this.Controls.Add(this.pbPanelIcon);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PanelIconForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PanelIconForm";
            this.TopMost = true;
            this.TransparencyKey = Color.Fuchsia;
            this.FormClosing += new FormClosingEventHandler(this.PanelIconForm_FormClosing);
            this.Load += new EventHandler(this.PanelIconForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbPanelIcon)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
