/*
 * Shows a text and its translation. SetCommandParam first sets the engine pair and style, then
 * shows the text in the top box and the synchronous translation in the box below it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalleTia.Interfaces;

namespace Panel.TranslatorAssistantLight
{
    /// <summary>
    /// The light translation window: shows the text it is given and the engine's translation of it.
    /// </summary>
    public class TranslationAssistantLightForm : Form, IKoryaAppletInterface
    {
        public event EventHandler TouchMouseEnter;
        public event EventHandler TouchMouseLeave;

        private readonly LVXHELPERLib.XlateHelperClass fXlateHelper = new LVXHELPERLib.XlateHelperClass();
        internal readonly TextBox SourceBox = NewBox(DockStyle.Top);
        internal readonly TextBox TranslationBox = NewBox(DockStyle.Fill);

        public TranslationAssistantLightForm()
        {
            Text = "翻訳アシスタントライト";
            ClientSize = new Size(400, 240);
            // The Fill box is added before the Top box, so the source box claims the top 110
            // pixels and the translation box fills what remains. The height is ignored for the
            // Fill box.
            Controls.Add(TranslationBox);
            Controls.Add(SourceBox);
            foreach (Control control in new Control[] { this, SourceBox, TranslationBox })
            {
                control.MouseEnter += (s, e) => TouchMouseEnter?.Invoke(this, e);
                control.MouseLeave += (s, e) => TouchMouseLeave?.Invoke(this, e);
            }
        }

        private static TextBox NewBox(DockStyle dock)
        {
            return new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = dock, Height = 110 };
        }

        public void SetCommandParam(int lCommand, string strCommand, string strLanguagePair, string strStyleName)
        {
            // A null command is treated as empty text.
            string text = strCommand ?? "";
            fXlateHelper.SetEnginePairAndPrefs(strLanguagePair, strStyleName);
            SourceBox.Text = text;
            // Empty text never reaches the engine and clears the old translation. Otherwise the
            // form waits for the synchronous result.
            TranslationBox.Text = text.Length > 0 ? fXlateHelper.SyncTranslate(text) : "";
        }
    }
}
