using System;
using System.Windows.Forms;

namespace DalleTia.TSLanguagePairMenu
{
	/// <summary>
	/// Fills a drop-down with the installed language pairs: the engine's display name as text, the
	/// pair in Tag, the current pair checked.
	/// </summary>
	public class TSLanguagePairMenuClass
	{
		private readonly LVXHELPERLib.XlateHelperClass m_helper;
		private readonly FILTERLANGUAGESLib.FilterLanguagePairClass m_filter;

		public TSLanguagePairMenuClass(LVXHELPERLib.XlateHelperClass helper, FILTERLANGUAGESLib.FilterLanguagePairClass filter)
		{
			m_helper = helper;
			m_filter = filter;
		}

		public void SetupMenu(ToolStripDropDownItem menu, EventHandler click)
		{
			menu.DropDownItems.Clear();
			foreach (string pair in (Array)m_filter.GetFilteringLanguagePairs())
			{
				if (m_helper.IsEngineAvailable(pair) == 0) continue;
				ToolStripMenuItem item = new ToolStripMenuItem(m_helper.GetUILanguagePair(pair, LVXHELPERLib.UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_FALSE));
				item.Tag = pair;
				item.Click += click;
				menu.DropDownItems.Add(item);
			}
		}

		public void CheckPair(ToolStripDropDownItem menu, string pair)
		{
			foreach (ToolStripItem item in menu.DropDownItems)
			{
				if (item is ToolStripMenuItem menuItem) menuItem.Checked = (string)item.Tag == pair;
			}
		}
	}
}
