/*
 * SetCommandParam takes the text in strCommand, looks its words up for strLanguagePair, and fills
 * the single read-only box. The other parameters go unused, and each call replaces the previous
 * entries.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalleTia.Interfaces;

namespace Panel.DictionaryBrowserLight
{
	/// <summary>
	/// The touch and clipboard lookup window: shows the dictionary entries of the words in the text,
	/// looked up in the mode DictionaryBrowserLightHelper.LookupType stores.
	/// </summary>
	public class DictionaryBrowserLightForm : Form, IKoryaAppletInterface
	{
		public event EventHandler TouchMouseEnter;
		public event EventHandler TouchMouseLeave;

		private readonly DBLHELPERLib.DictionaryLookupHelperClass m_lookup = new DBLHELPERLib.DictionaryLookupHelperClass();
		internal readonly TextBox EntryBox = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };

		public DictionaryBrowserLightForm()
		{
			Text = "辞書ブラウザライト";
			ClientSize = new Size(360, 200);
			Controls.Add(EntryBox);
			// The box fills the whole client area, so it also forwards MouseEnter and MouseLeave.
			// Both raise the form's touch events with the form as sender.
			foreach (Control control in new Control[] { this, EntryBox })
			{
				control.MouseEnter += (s, e) => TouchMouseEnter?.Invoke(this, e);
				control.MouseLeave += (s, e) => TouchMouseLeave?.Invoke(this, e);
			}
		}

		public void SetCommandParam(int lCommand, string strCommand, string strLanguagePair, string strStyleName)
		{
			// The helper returns a plain Array, which is cast to string[] and shown one entry per
			// line.
			Array entries = (Array)m_lookup.LookupWord(strLanguagePair, strCommand, DictionaryBrowserLightHelper.LookupType);
			EntryBox.Text = string.Join(Environment.NewLine, (string[])entries);
		}
	}
}
