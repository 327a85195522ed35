/*
 * Runs the panel's watch feature and its command menus. SetWatch turns watching on or off: it
 * starts either timer-driven touch polling or membership in the clipboard viewer chain, whichever
 * m_watchMethod names, and shows the result form for m_watchCommand. Each timer tick checks the
 * modifier keys, asks the touch library for the text under the mouse, and passes new text to the
 * translation or lookup form or to speech. Clipboard text arrives through WatchByCBViewer and goes
 * to the same targets. The m_modalLocking and fMouseOnTouchForm flags pause watching while a
 * dialog is open or the mouse is over a result form. The remaining handlers map menu clicks to
 * calls on m_moduleInfo, m_helper, the registry or Process.Start, and many of them swallow
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using LOGICALTECHTOUCHLIBLib;
using SELECTIONSNIFFERLib;
using FILTERLANGUAGESLib;
using Panel.DictionaryBrowserLight;
using Panel.TranslatorAssistantLight;
using DalleTia.Panel.Properties;

namespace DalleTia.Panel
{
	/// <summary>
	/// NewPanelForm の概要の説明です。
	/// </summary>
	public partial class NewPanelForm : System.Windows.Forms.Form
	{

		#region Touch windows initializer

		/// <summary>
		/// Clearing the field makes the next ShowTouchTranslationForm build a fresh form instead of
		/// reusing a closed one. SetWatch(false) then stops polling or the clipboard chain and
		/// hides the other form, so closing a result window turns watching off.
		/// </summary>
		private void TouchTranslationForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			fTouchTranslationForm = null;
			SetWatch(false);
		}

		/// <summary>
		/// Same as the translation handler: the lookup form is rebuilt on its next show, and
		/// closing it turns watching off.
		/// </summary>
		private void TouchLookupForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			fTouchLookupForm = null;
			SetWatch(false);
		}

		/// <summary>
		/// While this flag is true, PanelTimer_Tick skips reading, so the cursor moving over a
		/// result form does not feed that form's own text back into it.
		/// </summary>
		private void TouchForm_MouseEnter(object sender, EventArgs e)
		{
			fMouseOnTouchForm = true;
		}

		private void TouchForm_MouseLeave(object sender, EventArgs e)
		{
			fMouseOnTouchForm = false;
		}

		#endregion

		#region show/hide windows

		/// <summary>
		/// Only translate and lookup have a result form. Speech and any other command show nothing
		/// here, because speech output goes through SpeechTextCommand.
		/// </summary>
		private void ShowWatchForm()
		{
			switch (m_watchCommand)   
			{
				case WATCHCOMMAND.TRANSLATE:
					ShowTouchTranslationForm();
					break;

				case WATCHCOMMAND.LOOKUP:
					ShowTouchLookupForm();
					break;

				default:
					break;

			}
		}

		/// <summary>
		/// Both forms are hidden whatever the current command, so a command switch never leaves the
		/// previous form on screen. They are hidden rather than closed, so each keeps its handlers
		/// for the next show.
		/// </summary>
		private void HideWatchForm()
		{
			HideTouchTranslationForm();
			HideTouchLookupForm();
		}

		/// <summary>
		/// Builds the form on first use and reuses it afterwards; the FormClosed handler resets the
		/// field so a closed form is rebuilt. Icon and title are set again on every show so they
		/// follow the current method, and the title becomes the method string followed by the
		/// translation string.
		/// </summary>
		private void ShowTouchTranslationForm()
		{
			if (fTouchTranslationForm == null)
			{
				fTouchTranslationForm = new TranslationAssistantLightForm();
				if (fTouchTranslationForm == null) return;

				fTouchTranslationForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TouchTranslationForm_FormClosed);
				// Mouse enter and leave handlers are attached whatever the method, so a form first
				// made in clipboard mode still pauses touch watching while the mouse is over it.
				fTouchTranslationForm.TouchMouseEnter += new EventHandler(this.TouchForm_MouseEnter);
				fTouchTranslationForm.TouchMouseLeave += new EventHandler(this.TouchForm_MouseLeave);
			}

			if (m_watchMethod == WATCHMETHOD.TOUCH)
			{
				fTouchTranslationForm.Icon = global::DalleTia.Panel.Properties.Resources.TouchIcon;
				fTouchTranslationForm.Text = Properties.Resources.StrRes_Touch;
			}
			else
			if (m_watchMethod == WATCHMETHOD.CLIPBOARD)
			{
				fTouchTranslationForm.Icon = global::DalleTia.Panel.Properties.Resources.ClipIcon;
				fTouchTranslationForm.Text = Properties.Resources.StrRes_Clipboard;
			}

			// The assignments above replace the title first, so this append adds the suffix to a
			// fresh method string, not to the previous title.
			fTouchTranslationForm.Text += Properties.Resources.StrRes_Translation;

			fTouchTranslationForm.Show();
		}

		private void HideTouchTranslationForm()
		{
			if (fTouchTranslationForm != null)
			{
				fTouchTranslationForm.Hide();
			}
		}

		/// <summary>
		/// Mirrors ShowTouchTranslationForm for the lookup form: built once, reused, and retitled
		/// with the method string plus the lookup string on every show.
		/// </summary>
		private void ShowTouchLookupForm()
		{
			if (fTouchLookupForm == null)
			{
				fTouchLookupForm = new DictionaryBrowserLightForm();
				if (fTouchLookupForm == null) return;

				fTouchLookupForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TouchLookupForm_FormClosed);
				fTouchLookupForm.TouchMouseEnter += new EventHandler(this.TouchForm_MouseEnter);
				fTouchLookupForm.TouchMouseLeave += new EventHandler(this.TouchForm_MouseLeave);
			}

			if (m_watchMethod == WATCHMETHOD.TOUCH)
			{
				fTouchLookupForm.Icon = global::DalleTia.Panel.Properties.Resources.TouchIcon;
				fTouchLookupForm.Text = Properties.Resources.StrRes_Touch;
			}
			else
			if (m_watchMethod == WATCHMETHOD.CLIPBOARD)
			{
				fTouchLookupForm.Icon = global::DalleTia.Panel.Properties.Resources.ClipIcon;
				fTouchLookupForm.Text = Properties.Resources.StrRes_Clipboard;
			}

			fTouchLookupForm.Text += Properties.Resources.StrRes_Lookup;

			fTouchLookupForm.Show();
		}

		private void HideTouchLookupForm()
		{
			if (fTouchLookupForm != null)
			{
				fTouchLookupForm.Hide();
			}
		}

 		#endregion

		#region watch initializer

		/// <summary>
		/// A start creates and initializes the touch library only once and keeps it for later
		/// starts. Every start clears the last touch box and the remembered sentence, word, pair
		/// and style, so the first poll is not treated as a repeat. A stop only halts the timer and
		/// leaves the library and remembered values as they are.
		/// </summary>
		private void SetTouch(bool watch)
		{
			if (watch)
			{
				if (m_TouchLib == null)
				{
					m_TouchLib = new LogicalTechTouchLibClass();
					m_TouchLib.Initialize();
				}
				fMouseOnTouchForm = false;
				// A zero-size rectangle contains no point, so WatchByTouch's same-spot test cannot
				// skip the first poll after a start.
				m_LastTouchRect.X = 0;
				m_LastTouchRect.Y = 0;
				m_LastTouchRect.Width = 0;
				m_LastTouchRect.Height = 0;
				m_lastTouchSentence = string.Empty;
				m_lastTouchWord = string.Empty;
				m_lastTouchLangPair = string.Empty;
				m_lastTouchTranStyle = string.Empty;
				panelTimer.Start();
			}
			else
			{
				panelTimer.Stop();
			}
		}

		/// <summary>
		/// m_SetClipboardViewer keeps joining and leaving paired: the window joins the viewer chain
		/// at most once and leaves only if it joined. SetClipboardViewer returns the next viewer in
		/// the chain, and ChangeClipboardChain needs that handle to unlink this window.
		/// </summary>
		private void SetCBViewer(bool watch)
		{
			if (watch)
			{
					if (m_SetClipboardViewer == false)
					{
						m_SetClipboardViewer = true;
						// The clipboard is emptied before joining, so text copied earlier is gone
						// before this window starts getting change notices; WatchByCBViewer
						// ignores empty text.
						Clipboard.Clear();
						m_nextClipboardViewer = SetClipboardViewer(this.Handle);
					}
			}
			else
			{
					if (m_SetClipboardViewer)
					{
						ChangeClipboardChain(this.Handle, m_nextClipboardViewer);
						m_SetClipboardViewer = false;
					}
			}
		}

		/// <summary>
		/// Picks one of four images from the on/off state and the method; any method other than
		/// touch shows the clipboard image.
		/// </summary>
		private void SetWatchImage()
		{
			if (m_watch)
			{
				if (m_watchMethod == WATCHMETHOD.TOUCH)
				{
					btWatch.Image = global::DalleTia.Panel.Properties.Resources.Touch_ON;
				}
				else
				{
					btWatch.Image = global::DalleTia.Panel.Properties.Resources.Clipboard_ON;
				}
			}
			else
			{
				if (m_watchMethod == WATCHMETHOD.TOUCH)
				{
					btWatch.Image = global::DalleTia.Panel.Properties.Resources.Touch_OFF;
				}
				else
				{
					btWatch.Image = global::DalleTia.Panel.Properties.Resources.Clipboard_OFF;
				}
			}
		}

		private void Watch_Touch_Click(object sender, EventArgs e)
		{
			SetWatchMethod(WATCHMETHOD.TOUCH, false);
		}

		private void Watch_Clipboard_Click(object sender, EventArgs e)
		{
			SetWatchMethod(WATCHMETHOD.CLIPBOARD, false);
		}

		private void Watch_Translate_Click(object sender, EventArgs e)
		{
			SetWatchCommand(WATCHCOMMAND.TRANSLATE, false);
		}

		private void Watch_Lookup_Click(object sender, EventArgs e)
		{
			SetWatchCommand(WATCHCOMMAND.LOOKUP, false);
		}

		/// <summary>
		/// SetWatchCommand's menu switch has no speech case, so choosing speech leaves the
		/// translate and lookup check marks in their last state.
		/// </summary>
		private void Watch_Speech_Click(object sender, EventArgs e)
		{
			SetWatchCommand(WATCHCOMMAND.SPEECH, false);
		}

		#endregion

		#region watch touch & clipboard thread

		/// <summary>
		/// The timer is stopped for the whole tick and restarted at the end, so a slow WatchByTouch
		/// does not let ticks pile up. Reading needs watching on, no modal lock, and the mouse off
		/// the result forms, and every modifier the user asked for must be held. Modifiers not
		/// asked for are ignored, so with none set every tick reads.
		/// </summary>
		private void PanelTimer_Tick(object sender, EventArgs e)
		{
			panelTimer.Stop();

			if (!fMouseOnTouchForm && m_watch && !m_modalLocking)
			{
				// GetKeyState's low bit is the toggle state. Masking it off leaves only the
				// pressed bit, so a key that is toggled on but not held (value 1) counts as not
				// down.
				bool isShiftDown = ((GetKeyState((int)Keys.ShiftKey) & ~1) != 0);
				bool isControlDown = ((GetKeyState((int)Keys.ControlKey) & ~1) != 0);
				bool isAltDown = ((GetKeyState(VK_MENU) & ~1) != 0);

				// Example: with only m_watchCtrlKey set, the Shift and Alt terms are true, so text
				// is read only while Ctrl is held.
				if ((!m_watchShiftKey || isShiftDown) 
					&& (!m_watchCtrlKey || isControlDown) 
					&& (!m_watchAltKey || isAltDown))
				{
					WatchByTouch();
				}
			}
			panelTimer.Start();
		}

		/// <summary>
		/// Sends text on only when something changed. The cursor must leave a 10×10 box around the
		/// last point read. The window under it must have a top-level ancestor other than this
		/// panel. The text, or the looked-up word, must differ from the last one, or the pair or
		/// style must have changed.
		/// </summary>
		private void WatchByTouch()
		{
			if (m_TouchLib == null) return;

			Point p = Control.MousePosition;
			// A cursor resting inside the box of the last read point returns at once, so holding
			// still does not query the library on every tick.
			if (m_LastTouchRect.Contains(p)) return;
			
			// Example: a point at (100, 200) gives a box from (95, 195), 10 wide and 10 high. The
			// box is stored before the window check, so a point that is then rejected still counts
			// as read.
			int s_x = 10;
			int s_y = 10;
			m_LastTouchRect.X = p.X - (s_x / 2);
			m_LastTouchRect.Y = p.Y - (s_y / 2);
			m_LastTouchRect.Width = s_x;
			m_LastTouchRect.Height = s_y;

			// check selection boundary
			POINT touchPoint;
			touchPoint.x = p.X;
			touchPoint.y = p.Y;
			// Walking up to the top-level parent makes the check below reject a point over any
			// child control of the panel, not just the panel itself.
			IntPtr activeHWND = WindowFromPoint(touchPoint);
			activeHWND = GetAppHWND(activeHWND);
			if (activeHWND == IntPtr.Zero || activeHWND == this.Handle) return;

			int rx, ry, rw, rh;
			string pair, style, text;

			// All three commands pass the current style. Only speech swaps the pair, using one
			// built from the speech language instead of m_curPair.
			switch (m_watchCommand)
			{
				case WATCHCOMMAND.TRANSLATE:
					m_TouchLib.GetText(m_curPair, m_curStyle, p.X, p.Y, out rx, out ry, out rw, out rh, out pair, out style, out text);
					// Comparing the pair and style as well as the sentence lets the same sentence
					// go through again after the user changes direction or style.
					if (text != null && text != string.Empty)
					{
						if (text != m_lastTouchSentence || m_lastTouchLangPair != m_curPair || m_lastTouchTranStyle != m_curStyle)
						{
							m_lastTouchSentence = text;
							m_lastTouchLangPair = m_curPair;
							m_lastTouchTranStyle = m_curStyle;
							TranslateTouchCommand(text);
						}
					}
					break;

				case WATCHCOMMAND.LOOKUP:
					m_TouchLib.GetText(m_curPair, m_curStyle, p.X, p.Y, out rx, out ry, out rw, out rh, out pair, out style, out text);
					// Lookup also needs the library to return a pair and a style, because
					// LookupTouchWord works from those returned values. A nonzero count and a
					// nonempty word are both needed before the word is compared with the last one.
					if (!string.IsNullOrEmpty(pair) && !string.IsNullOrEmpty(style) && !string.IsNullOrEmpty(text))
					{
						string word;
						int n = m_helper.LookupTouchWord(pair, style, text, out word);
						if (n != 0 && !string.IsNullOrEmpty(word))
						{
							if (word != m_lastTouchWord || m_lastTouchLangPair != m_curPair || m_lastTouchTranStyle != m_curStyle)
							{
								m_lastTouchWord = word;
								m_lastTouchLangPair = m_curPair;
								m_lastTouchTranStyle = m_curStyle;
								LookupTouchCommand(word);
							}
						}
					}
					break;

				// Speech keeps no last text, so every new point that yields text is spoken, even
				// when it is the same text as before.
				case WATCHCOMMAND.SPEECH:
					string rpair = GetSEFLanguagePair(m_watchSpeechLang);
					m_TouchLib.GetText(rpair, m_curStyle, p.X, p.Y, out rx, out ry, out rw, out rh, out pair, out style, out text);
					if (text != null && text != string.Empty)
					{
						SpeechTextCommand(m_watchSpeechLang, text);
					}
					break;

				default:
					return;
			}
		}

		/// <summary>
		/// Returns the last nonzero handle before GetParent gives zero, which is the topmost
		/// ancestor. A zero input returns zero, which WatchByTouch treats as nothing to read.
		/// </summary>
		private IntPtr GetAppHWND(IntPtr hwnd)
		{
			IntPtr oldHWND = IntPtr.Zero;
			IntPtr curHWND = hwnd;
			while (curHWND != IntPtr.Zero)
			{
				oldHWND = curHWND;
				curHWND = GetParent(curHWND);
			}
			return oldHWND;
		}

		/// <summary>
		/// Turns a speech language name into a direction string for the touch library. Four names
		/// map to fixed pairs; any other name gets " to English" appended, so "French" gives
		/// "French to English".
		/// </summary>
		private string GetSEFLanguagePair(string lang)
		{
			string nextLang;
			switch (lang)
			{
				case "English":
					nextLang = "English to Japanese";
					break;

				case "Japanese":
					nextLang = "Japanese to English";
					break;

				case "Korean":
					nextLang = "Korean to Japanese";
					break;

				case "Chinese":
					nextLang = "Chinese to Japanese";
					break;

				default:
					nextLang = lang + " to English";
					break;
			}
			return nextLang;
		}

		/// <summary>
		/// Routes clipboard text to the same commands as touch text, without repeat checks. Calls
		/// that arrive while m_modalLocking is set return at once; that covers the setup dialog and
		/// a nested call during handling. Each command catches its own exceptions, so the flag is
		/// cleared again.
		/// </summary>
		private void WatchByCBViewer(string s)
		{
			if (m_modalLocking)
				return;

			if (s == null || s == string.Empty)
				return;

			m_modalLocking = true;

			switch (m_watchCommand)
			{
				case WATCHCOMMAND.TRANSLATE:
					TranslateTouchCommand(s);
					break;

				case WATCHCOMMAND.LOOKUP:
					LookupTouchCommand(s);
					break;

				case WATCHCOMMAND.SPEECH:
					SpeechTextCommand(m_watchSpeechLang, s);
					break;

				default:
					break;
			}

			m_modalLocking = false;
		}

		#endregion

		#region set popup menu

		/// <summary>
		/// Changing the method updates the check marks and calls SetWatch with the current on/off
		/// state, so a running watch moves over to the new method. forceUpdate reapplies everything
		/// even when the method is unchanged. The result is always true.
		/// </summary>
		private bool SetWatchMethod(WATCHMETHOD watchMethod, bool forceUpdate)
		{
			if (m_watchMethod != watchMethod || forceUpdate)
			{
				m_watchMethod = watchMethod;
				switch (m_watchMethod)
				{
					case WATCHMETHOD.TOUCH:
						// The code treats drop-down item 0 as touch and item 1 as clipboard. The
						// count and type checks let a shorter or different menu pass without
						// exceptions.
						if (btWatch.DropDownItems.Count >= 1 && btWatch.DropDownItems[0] is ToolStripMenuItem)
						{
							ToolStripMenuItem item = (ToolStripMenuItem)btWatch.DropDownItems[0];
							item.Checked = true;
						}
						if (btWatch.DropDownItems.Count >= 2 && btWatch.DropDownItems[1] is ToolStripMenuItem)
						{
							ToolStripMenuItem item = (ToolStripMenuItem)btWatch.DropDownItems[1];
							item.Checked = false;
						}
						break;

					case WATCHMETHOD.CLIPBOARD:
						if (btWatch.DropDownItems.Count >= 1 && btWatch.DropDownItems[0] is ToolStripMenuItem)
						{
							ToolStripMenuItem item = (ToolStripMenuItem)btWatch.DropDownItems[0];
							item.Checked = false;
						}
						if (btWatch.DropDownItems.Count >= 2 && btWatch.DropDownItems[1] is ToolStripMenuItem)
						{
							ToolStripMenuItem item = (ToolStripMenuItem)btWatch.DropDownItems[1];
							item.Checked = true;
						}
						break;

					default:
						break;
				}
				SetWatch(m_watch);
			}
			return true;
		}

		/// <summary>
		/// While watching, the old command's form is hidden and the new one's shown at once. Check
		/// marks use items 3 and 4 for translate and lookup. forceUpdate reapplies everything even
		/// when the command is unchanged.
		/// </summary>
		private bool SetWatchCommand(WATCHCOMMAND watchCommand, bool forceUpdate)
		{
			if (m_watchCommand != watchCommand || forceUpdate)
			{
				m_watchCommand = watchCommand;
				if (m_watch)
				{
					HideWatchForm();
					ShowWatchForm();
				}
				switch (m_watchCommand)
				{
					case WATCHCOMMAND.TRANSLATE:
						if (btWatch.DropDownItems.Count >= 4 && btWatch.DropDownItems[3] is ToolStripMenuItem)
						{
							ToolStripMenuItem item = (ToolStripMenuItem)btWatch.DropDownItems[3];
							item.Checked = true;
						}
						if (btWatch.DropDownItems.Count >= 5 && btWatch.DropDownItems[4] is ToolStripMenuItem)
						{
							ToolStripMenuItem item = (ToolStripMenuItem)btWatch.DropDownItems[4];
							item.Checked = false;
						}
						break;

					case WATCHCOMMAND.LOOKUP:
						if (btWatch.DropDownItems.Count >= 4 && btWatch.DropDownItems[3] is ToolStripMenuItem)
						{
							ToolStripMenuItem item = (ToolStripMenuItem)btWatch.DropDownItems[3];
							item.Checked = false;
						}
						if (btWatch.DropDownItems.Count >= 5 && btWatch.DropDownItems[4] is ToolStripMenuItem)
						{
							ToolStripMenuItem item = (ToolStripMenuItem)btWatch.DropDownItems[4];
							item.Checked = true;
						}
						break;

					default:
						break;
				}
			}
			return true;
		}

		/// <summary>
		/// Every on/off path goes through here: the button, the form-closed handlers, the method
		/// switch and the setup dialog. All steps run even when the state is unchanged, so a
		/// repeated call refreshes the timer, the chain, the forms and the image.
		/// </summary>
		private bool SetWatch(bool watch)
		{
			m_watch = watch;
			// Only the chosen method runs: touch polls with the panel timer, clipboard joins the
			// viewer chain.
			SetTouch(m_watch && m_watchMethod == WATCHMETHOD.TOUCH);
			SetCBViewer(m_watch && m_watchMethod == WATCHMETHOD.CLIPBOARD);
			if (m_watch)
			{
				ShowWatchForm();
			}
			else
			{
				HideWatchForm();
			}
			SetWatchImage();
			return true;
		}

		private void WatchButton_Click(object sender, EventArgs e)
		{
			SetWatch(!m_watch);
		}

		/// <summary>
		/// Needs m_helper and m_filterLPairClass set beforehand. Each pair item is wired to
		/// LanguagePair_Click.
		/// </summary>
		private void SetupPairMenu()
		{
			m_langPairMenuClass = new TSLanguagePairMenu.TSLanguagePairMenuClass(m_helper, m_filterLPairClass);
			m_langPairMenuClass.SetupMenu(btLanguagePair, LanguagePair_Click);
		}

		private void LanguagePair_Click(object sender, EventArgs e)
		{
			// Each pair item's Tag holds its pair string.
			SetLanguagePair((string)((ToolStripItem)sender).Tag, false);
		}

		/// <summary>
		/// Sets the translation direction and rebuilds the style list, which belongs to the pair;
		/// the style items go before the separator that heads the style manager item.
		/// </summary>
		private bool SetLanguagePair(string pair, bool forceUpdate)
		{
			if (m_curPair != pair || forceUpdate)
			{
				m_curPair = pair;
				m_langPairMenuClass.CheckPair(btLanguagePair, pair);
				btLanguagePair.ToolTipText = m_helper.GetUILanguagePair(pair, LVXHELPERLib.UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_FALSE);

				// The names and display names are parallel arrays: index i of one matches index i
				// of the other.
				m_styles = (Array)m_helper.GetPrefsNames(pair);
				m_uiStyles = (Array)m_helper.GetUIPrefsNames2(pair, m_styles);
				// Items above the separator are the previous pair's styles. Removing index 0 until
				// the separator is reached clears them and keeps the separator and everything
				// after it.
				while (btTranslateStyle.DropDownItems[0] != toolStripSeparator13)
				{
					btTranslateStyle.DropDownItems.RemoveAt(0);
				}
				for (int i = 0; i < m_styles.Length; i++)
				{
					ToolStripMenuItem item = new ToolStripMenuItem((string)m_uiStyles.GetValue(i));
					item.Tag = m_styles.GetValue(i);
					item.Click += new EventHandler(TransStyle_Click);
					// Inserting at i keeps the items in array order above the separator, so menu
					// index equals style index; SetTransStyle relies on this.
					btTranslateStyle.DropDownItems.Insert(i, item);
				}
				// Forced so the current style is checked against the new list. A style the new
				// pair lacks falls back to the first one.
				SetTransStyle(m_curStyle, true);
			}
			return true;
		}

		private void TransStyle_Click(object sender, EventArgs e)
		{
			SetTransStyle((string)((ToolStripItem)sender).Tag, false);
		}

		/// <summary>
		/// A style the pair does not have gives way to the pair's first style.
		/// </summary>
		private bool SetTransStyle(string style, bool forceUpdate)
		{
			if (m_curStyle != style || forceUpdate)
			{
				// Example: with styles {"a","b"}, asking for "c" gives -1 and then 0, so "a" is
				// chosen. With no styles, the style and button text become empty and nothing is
				// checked.
				int index = Array.IndexOf(m_styles, style);
				if (index < 0 && m_styles.Length > 0)
				{
					index = 0;
				}
				m_curStyle = index < 0 ? "" : (string)m_styles.GetValue(index);
				btTranslateStyle.Text = index < 0 ? "" : (string)m_uiStyles.GetValue(index);
				// Only the first m_styles.Length items are touched, which are the style items
				// SetLanguagePair inserted in the same order.
				for (int i = 0; i < m_styles.Length; i++)
				{
					((ToolStripMenuItem)btTranslateStyle.DropDownItems[i]).Checked = (i == index);
				}
			}
			return true;
		}

		/// <summary>
		/// The item shows the UI language name but keeps the raw language in Tag, which
		/// SpeechLang_Click passes on.
		/// </summary>
		private void AddSpeechLangMenu(string lang)
		{
			ToolStripMenuItem item = new ToolStripMenuItem(m_helper.GetUILanguageName(lang, LVXHELPERLib.UILANGUAGETYPE.UILANGUAGE_LANGUAGE_ONLY, LVXHELPERLib.UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_FALSE));
			item.Tag = lang;
			item.Click += new EventHandler(SpeechLang_Click);
			btSpeech.DropDownItems.Add(item);
		}

		/// <summary>
		/// The keys are only stored here; PanelTimer_Tick reads them on every tick.
		/// </summary>
		private bool SetWatchKey(bool shift, bool ctrl, bool alt)
		{
			m_watchShiftKey = shift;
			m_watchCtrlKey = ctrl;
			m_watchAltKey = alt;
			return true;
		}

		private bool ResizePanel()
		{
			return true;
		}

		#endregion
		#region Setup Command

		private void settingPanel_Click(object sender, EventArgs e)
		{
			SetupCommand(0);
		}

		private void watchPanel_Click(object sender, EventArgs e)
		{
			SetupCommand(1);
		}

		/// <summary>
		/// tabIndex picks the dialog's opening tab: settingPanel_Click passes 0 and
		/// watchPanel_Click passes 1. m_modalLocking is held during ShowDialog, so neither the
		/// touch poll nor the clipboard handler acts while the dialog is open. Cancel changes
		/// nothing, and the dialog is disposed either way.
		/// </summary>
		private void SetupCommand(int tabIndex)
		{
			SetupDlgForm dlg = new SetupDlgForm(m_topMostMode, m_showTransIcon, m_showIcon, m_resident, m_checkNews, m_watch, m_watchMethod, m_watchCommand, m_watchShiftKey, m_watchCtrlKey, m_watchAltKey, m_installSpeech, m_useTouch, tabIndex);
			m_modalLocking = true;
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				SetTopMostMode(dlg.TopMostMode);
				SetShowTransIcon(dlg.ShowTransIcon);
				// This setting has no setter; it is only stored.
				m_showIcon = dlg.ShowSmallIcon;
				SetResident(dlg.Resident);
				SetCheckNews(dlg.CheckNews);

				// Method and command are set before SetWatch, so watching restarts with the final
				// settings. SetWatch runs last and applies the on/off state even when it is
				// unchanged.
				SetWatchMethod(dlg.WatchMethod, false);
				SetWatchCommand(dlg.WatchCommand, false);
				SetWatchKey(dlg.WatchShiftKey, dlg.WatchCtrlKey, dlg.WatchAltKey);
				SetWatch(dlg.Watch);
			}
			m_modalLocking = false;
			dlg.Dispose();
		}

		/// <summary>
		/// m_topMostMode keeps the user's choice separately from TopMost, because
		/// SelectionSnifferCommand raises TopMost for a moment and uses this field to decide
		/// whether to lower it again.
		/// </summary>
		private void SetTopMostMode(bool topMostMode)
		{
			m_topMostMode = topMostMode;
			TopMost = topMostMode;
		}

		private void SetShowTransIcon(bool showTransIcon)
		{
			m_showTransIcon = showTransIcon;
		}

		/// <summary>
		/// The menu check mark and the autorun registry entry both follow the new value.
		/// </summary>
		private void SetResident(bool resident)
		{
			m_resident = resident;
			miResident.Checked = resident;
			SetAutoStartState(resident);
		}

		private void SetCheckNews(bool checkNews)
		{
			m_checkNews = checkNews;
		}

		/// <summary>
		/// The licence item starts the install folder's licence tool, and is hidden when there is
		/// none.
		/// </summary>
		private void SetupLicenceMenu()
		{
			string folder = (string)Registry.GetValue(c_regProductInfoKey, c_regInstallFolderEntry, "");
			LV_Licence.Visible = !string.IsNullOrEmpty(folder) && System.IO.File.Exists(folder + c_execLicence);
			if (LV_Licence.Visible)
			{
				LV_Licence.Click += (sender, e) => System.Diagnostics.Process.Start(folder + c_execLicence);
			}
		}

		private void SetupDicLinkage()
		{
			// Registry.GetValue gives null when the key is missing and "" when only the value is
			// missing. IsNullOrEmpty covers both, hiding and disabling the item.
			LVDict.Visible = LVDict.Enabled = !string.IsNullOrEmpty((string)Registry.GetValue(c_regUpdateInfoKey, c_regLVEDEntry, ""));
		}

		/// <summary>
		/// CreateSubKey opens the autorun key, or creates it, under the current user. The value
		/// written is the executable path plus " /Startup".
		/// </summary>
		private void SetAutoStartState(bool resident)
		{
			RegistryKey key = Registry.CurrentUser.CreateSubKey(c_regAutoRunAppKey);
			if (key != null)
			{
				if (resident)
				{
					key.SetValue(c_regAutoRunPanelEntry, Application.ExecutablePath + " /Startup");
				}
				else
				{
					// With false, DeleteValue does not throw when the entry is already gone.
					key.DeleteValue(c_regAutoRunPanelEntry, false);
				}
				key.Close();
			}
		}

		/// <summary>
		/// The panel is made topmost only for the sniff and put back afterwards unless the user
		/// chose topmost. The clipboard is emptied first, so text from an older copy is not
		/// returned.
		/// </summary>
		private string SelectionSnifferCommand()
		{
			if (!m_topMostMode) TopMost = true;

			Clipboard.Clear();
			string str = string.Empty;
			// Up to five tries, 200 ms apart, each pumping messages first, so the wait is about
			// one second at most. The loop stops at the first nonempty text. A null result stops
			// it at once and becomes an empty string.
			for (int i = 0; i < 5; i++)
			{
				Application.DoEvents();
				Thread.Sleep(200);	// 200ms wait
				str = m_selsniff.GetFrontmostWindowSelection();
				if (str == null)
				{
					str = string.Empty;
					break;
				}
				if (str != string.Empty)
					break;
			}

			if (!m_topMostMode) TopMost = false;

			return str;
		}

		private void tool_SearchTrans_Click(object sender, EventArgs e)	// Search Dictionary
		{
			// m_openingSearchTrans holds the earliest time the next click is accepted. An earlier
			// click beeps and is dropped; an accepted one moves that time to now plus
			// c_launchIntervalMilliseconds.
			if (DateTime.Compare(DateTime.Now, m_openingSearchTrans) < 0)
			{
				// ignore rapid command on the short interval
				MessageBeep(0x11111111u);
				return;
			}
			m_openingSearchTrans = DateTime.Now.AddMilliseconds(c_launchIntervalMilliseconds);

			SearchCommand();
		}

		private void SearchCommand()
		{
			string text = SelectionSnifferCommand();
			SearchTextCommand(text);
		}

		/// <summary>
		/// Exceptions from the module are swallowed, so a failed search leaves the panel running.
		/// </summary>
		private void SearchTextCommand(string text)
		{
			try
			{
				m_moduleInfo.SearchTextCommand(text, m_curPair, m_curStyle);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns true only on OK with sniffed text. The dialog takes its title from a toolbar
		/// button sender. Cancel returns the window to normal size. Any exception gives false with
		/// empty text.
		/// </summary>
		private bool GetSnifferText(object sender, out string text)
		{
			bool rc = false;
			string s = "";
			try
			{
				SnifferForm dlg = new SnifferForm(SniffType.SniffText);
				if (sender is ToolStripButton)
				{
					dlg.Text = ((ToolStripButton)sender).Text;
				}
				DialogResult dlgret = dlg.ShowDialog(this);
				if (dlgret == DialogResult.OK)
				{
					// eDic button - selection sniff from excel or browser
					if (dlg.Sniffed)
					{
						s = dlg.SniffedText;
						rc = true;
					}
				}
				else
				{
					//// cancel
					WindowState = FormWindowState.Normal;
				}
				dlg.Dispose();
			}
			catch
			{
			}
			text = s;
			return rc;
		}

		private void Translate_Click(object sender, EventArgs e)
		{
			TranslateCommand();
		}

		private void TranslateCommand()
		{
			string text = SelectionSnifferCommand();
			TranslateTextCommand(text);
		}

		/// <summary>
		/// Opens a separate applet through m_helper with the current pair and style, rather than
		/// the touch translation form.
		/// </summary>
		private void TranslateTextCommand(string text)
		{
			try
			{
				m_helper.LaunchKoryaAppletEx(fProgID_TranslationAssistantLight, 1, text, m_curPair, m_curStyle);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Sends the text to the form that ShowWatchForm made, with the current pair and style.
		/// </summary>
		private void TranslateTouchCommand(string text)
		{
			try
			{
				fTouchTranslationForm.SetCommandParam(0, text, m_curPair, m_curStyle);
			}
			catch
			{
			}
		}

		private void btSelectLookup_Click(object sender, EventArgs e)
		{
			LookupCommand();
		}

		private void LookupCommand()
		{
			string text = SelectionSnifferCommand();
			LookupTextCommand(text);
		}

		/// <summary>
		/// With either database installed, the lookup uses LookupDBLight with pair and style;
		/// otherwise only the text goes to LookupEWDictionary.
		/// </summary>
		private void LookupTextCommand(string text)
		{
			try
			{
				if (m_installMultiDB || m_installCxJDB)
				{
					m_moduleInfo.LookupDBLight(text, m_curPair, m_curStyle);
				}
				else
				{
					m_moduleInfo.LookupEWDictionary(text);
				}
			}
			catch
			{
			}
		}

		private void LookupTouchCommand(string text)
		{
			try
			{
				fTouchLookupForm.SetCommandParam(0, text, m_curPair, m_curStyle);
			}
			catch
			{
			}
		}

		/// <summary>
		/// An empty selection is not spoken.
		/// </summary>
		private void SpeechCommand(string lang)
		{
			string text = SelectionSnifferCommand();
			if (text != string.Empty)
			{
				SpeechTextCommand(lang, text);
			}
		}

		/// <summary>
		/// Speech menu variant: the panel is minimized before the dialog, and a sender that is a
		/// menu item sets its title and guide text. Cancel, or OK without sniffed text, returns the
		/// window to normal size.
		/// </summary>
		private bool GetSnifferText2(object sender, out string text)
		{
			bool rc = false;
			string s = "";
			try
			{
				MinimizeWindow();//最小化
				SnifferForm dlg = new SnifferForm(SniffType.SniffText);
				if (sender is ToolStripMenuItem)
				{
					dlg.Text = "音声読み上げ：" + ((ToolStripMenuItem)sender).Text;//音声読み上げ
					dlg.GuideText = "テキストを選択して押してください。";
				}
				DialogResult dlgret = dlg.ShowDialog(this);
				if (dlgret == DialogResult.OK)
				{
					// eDic button - selection sniff from excel or browser
					if (dlg.Sniffed)
					{
						s = dlg.SniffedText;
						rc = true;
					}
					else
					{
						//// cancel
						WindowState = FormWindowState.Normal;
					}
				}
				else
				{
					//// cancel
					WindowState = FormWindowState.Normal;
				}
				dlg.Dispose();
			}
			catch
			{
			}
			text = s;
			return rc;
		}

		/// <summary>
		/// A cancelled sniff returns before the drop-down is hidden. The language comes from the
		/// item's Tag, set in AddSpeechLangMenu.
		/// </summary>
		private void SpeechLang_Click(object sender, EventArgs e)
		{
			string text;
			if (!GetSnifferText2(sender, out text)) return;
			btSpeech.HideDropDown();
			ToolStripMenuItem item2 = (ToolStripMenuItem)sender;
			SpeechTextCommand((string)item2.Tag, text);
		}

		private void SpeechTextCommand(string lang, string text)
		{
			try
			{
				m_moduleInfo.SpeechTextCommand(lang, text);
			}
			catch
			{
			}
		}

		private void Tool_DropDownOpening(object sender, System.EventArgs e)
		{
		}

		private void btTA_Click(object sender, System.EventArgs e)
		{
			// Launch Trans Asst

			ExecTranslationAssistant();
		}

		/// <summary>
		/// Empty text opens the assistant with the current pair and style only.
		/// </summary>
		private void ExecTranslationAssistant()
		{
			m_moduleInfo.LoadTranslationAssistant("", m_curPair, m_curStyle);
		}

		private void tool_TranslateFile_Click(object sender, System.EventArgs e)
		{
			// Launch Grinder
			ExecGrinder();
		}

		private void ExecGrinder()
		{
			ExecLVToolsCOM(8);
		}

		private void tool_HotTrans_Click_1(object sender, System.EventArgs e)
		{
			ExecHotTrans();
		}

		private void ExecHotTrans()
		{
			ExecLVToolsCOM(6);
		}

		private void Tool_DictionaryBrowser_Click(object sender, System.EventArgs e)
		{
			ExecDictionaryBrowser();
		}
		
		private void ExecDictionaryBrowser()
		{
			ExecLVToolsCOM(7);
		}
		
		private void miTool_MultiDictionaryBrowser_Click(object sender, System.EventArgs e)
		{
			ExecMultiDictionaryBrowser();
		}

		private void ExecMultiDictionaryBrowser()
		{
			// Does nothing unless the multi-dictionary is installed; the CxJ handler below follows
			// the same rule.
			if (m_installMultiDB)
			{
				ExecLVToolsCOM(9);
			}
		}

		private void miTool_CxJDictionaryBrowser_Click(object sender, System.EventArgs e)
		{
			if (m_installCxJDB)
			{
				ExecLVToolsCOM(c_execLVToolsCOM_CxJDictionaryBrowser);
			}
		}

		private void Tool_KenDictionaryBrowser_Click(object sender, System.EventArgs e)
		{
			ExecKenDictionaryBrowser();
		}
		private void ExecKenDictionaryBrowser()
		{
			try
			{
				m_moduleInfo.LookupEWDictionary("");
			}
			catch
			{
			}
		}

		private void Tool_QuickDicBrowser_Click(object sender, System.EventArgs e)
		{
			ExecQDBrowser();
		}
		
		private void ExecQDBrowser()
		{
			try
			{
				m_moduleInfo.LookupDBLight("", m_curPair, m_curStyle);
			}
			catch
			{
			}
		}
		
		private void Tool_LVED_Click(object sender, System.EventArgs e)
		{
			ExecLVED();
		}
		
		/// <summary>
		/// Shows a message and stops when not installed. Whether the Uninstall_64 key exists in
		/// HKLM decides which registry location supplies the install folder. An empty folder
		/// launches nothing, and errors are swallowed.
		/// </summary>
		private void ExecLVED()
		{
			if (!m_installLVED)
			{
				MessageBox.Show(this, Resources.StrRes_NoLVED, Properties.Resources.StrRes_AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			try
			{
				string lvedp = "";
				RegistryKey subKey;
				// The key is closed at once, because only its existence matters.
				subKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Uninstall_64);
				if (subKey != null)
				{
					subKey.Close();
					lvedp = (string)Registry.GetValue(c_regInstalled_64,
											  c_regInstallFolderEntry, "");
				}
				else
				{
					lvedp = (string)Registry.GetValue(c_regInstalled_32,
											  c_regInstallFolderEntry, "");
				}

				if (!string.IsNullOrEmpty(lvedp))
				{
					string parg = lvedp + c_execLVDic;
					System.Diagnostics.Process.Start(parg);
				}
			}
			catch
			{
			}
		}

		private void Tool_EnglishMail_Click(object sender, System.EventArgs e)
		{
			//外部英字 Mail Reader
			ExecEnglishMail();
		}
		
		private void ExecEnglishMail()
		{
			ExecEnglishGrammerCOM(0);
		}
		
		private void Tool_EnglishGrammer_Click(object sender, System.EventArgs e)
		{
			ExecEnglishGrammer();
		}

		private void ExecEnglishGrammer()
		{
			ExecEnglishGrammerCOM(1);
		}

		private void Tool_Converter_Click(object sender, System.EventArgs e)
		{
			ExecConverter();
		}
		
		private void ExecConverter()
		{
			ExecLVToolsCOM(3);
		}
		
		private void Tool_Interpreter_Click(object sender, System.EventArgs e)
		{
			ExecInterpreter();
		}
		
		private void ExecInterpreter()
		{
			ExecLVToolsCOM(1);
		}
		
		private void Tool_DeskBar_Click(object sender, System.EventArgs e)
		{
			ShowDeskBar();
		}

		private void ShowDeskBar()
		{
			m_moduleInfo.ShowDeskBar();
		}

		private void Setup_FontPrefsEditor_Click(object sender, System.EventArgs e)
		{
			ExecFontPrefsEditor();
		}

		private void ExecFontPrefsEditor()
		{
			try
			{
				m_moduleInfo.LoadFontSettings();
			}
			catch
			{
			}
		}

		private void Setup_AgentConfigure_Click(object sender, System.EventArgs e)
		{
			ExecAgentConfigure();
		}

		private void ExecAgentConfigure()
		{
			try
			{
				ExecLVToolsCOM(c_execLVToolsCOM_AgentConfigure);
			}
			catch
			{
			}
		}

		private void Setup_Addin_Click(object sender, System.EventArgs e)
		{
			ExecAddinManager();
		}

		private void ExecAddinManager()
		{
			try
			{
				m_moduleInfo.LoadAddinsSettings();
			}
			catch
			{
			}
		}

		private void Edit_Style_Click(object sender, System.EventArgs e)
		{
			StyleManagerCommand();
		}

		private void Style_StyleManager_Click(object sender, System.EventArgs e)
		{
			StyleManagerCommand();
		}

		private void StyleManagerCommand()
		{
			try
			{
				m_moduleInfo.StyleManagerCommand(m_curPair, m_curStyle);
			}
			catch
			{
			}
		}

		private void Setup_Proxy_Click(object sender, System.EventArgs e)
		{
			ExecProxy();
		}

		private void ExecProxy()
		{
			try
			{
				ExecLVToolsCOM(c_execLVToolsCOM_HTTPPref);
			}
			catch
			{
			}
		}

		private void Setup_UDFolder_Click(object sender, System.EventArgs e)
		{
			ExecUDFolder();
		}

		private void ExecUDFolder()
		{
			try
			{
				ExecLVToolsCOM(c_execLVToolsCOM_UserDataFolderPref);
			}
			catch
			{
			}
		}

		private void Up_UD_Click(object sender, System.EventArgs e)
		{
			ExecUserDataConverter();
		}

		/// <summary>
		/// ExecLVToolsCOM swallows its own exceptions, so the panel closes even when the launch
		/// fails.
		/// </summary>
		private void ExecUserDataConverter()
		{
			try
			{
				ExecLVToolsCOM(c_execLVToolsCOM_UserDataConverter);
				Close();
			}
			catch
			{
			}
		}

		private void Convert_TechDic_Click(object sender, System.EventArgs e)
		{
			// TD converter
			ExecTDConverter();
		}

		private void ExecTDConverter()
		{
			try
			{
				string lvt = (string)Registry.GetValue(c_regProductInfoKey,
										  c_regInstallFolderEntry,
										  "");
				if (!string.IsNullOrEmpty(lvt))
				{
					string parg = lvt + c_execTDConverter;
					System.Diagnostics.Process.Start(parg);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Opens a help file from the install folder. Nothing opens when the folder value is empty.
		/// </summary>
		private void IEAddin_Click(object sender, System.EventArgs e)
		{
			// IE Addin
			string lvt = (string)Registry.GetValue(c_regProductInfoKey,
									  c_regInstallFolderEntry,
									  "");
			if (!string.IsNullOrEmpty(lvt))
			{
				string help = lvt + HELP_IEAddin;
				System.Windows.Forms.Help.ShowHelp(this, help);
			}
		}

		/// <summary>
		/// Opens a fixed web address through the shell's default handler.
		/// </summary>
		private void LV_Click(object sender, System.EventArgs e)
		{
			// Launch Home page
			System.Diagnostics.Process.Start("http://www.vendor.example/");
		}

		private void KoryaUP_Click(object sender, System.EventArgs e)
		{
			ExecDalleTiaUpdater();
		}
		
		/// <summary>
		/// As with the user-data converter, Close runs after the tool launch whether or not it
		/// succeeded.
		/// </summary>
		private void ExecDalleTiaUpdater()
		{
			try
			{
				ExecLVToolsCOM(16);
				Close();
			}
			catch
			{
			}
		}
		
		private void VersionCheck_Click(object sender, System.EventArgs e)
		{
			ExecVersionCheck();
		}
		
		private void ExecVersionCheck()
		{
			try
			{
				ExecLVToolsCOM(17);
			}
			catch
			{
			}
		}

		private void UserGuide_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.vendor.example/support/manual/");
		}

		private void QA_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.vendor.example/support/");
		}

		/// <summary>
		/// The registry value itself is what gets started; a missing or empty value does nothing.
		/// </summary>
		private void LVDict_Click(object sender, System.EventArgs e)
		{	
			string value = (string)Registry.GetValue(c_regUpdateInfoKey, c_regLVEDEntry, "");
			if(!string.IsNullOrEmpty (value))
			{
				System.Diagnostics.Process.Start(value);
			}
		}

		#endregion // setup command

		/// <summary>
		/// Most tool launches go through here with the current pair and an empty third argument.
		/// Exceptions stop here, so callers' own try blocks never see them.
		/// </summary>
		private void ExecLVToolsCOM(int command)
		{
			try
			{
				m_moduleInfo.ExecLVToolsCOM(command, m_curPair, "");
			}
			catch
			{
			}
		}

		private void ExecEnglishGrammerCOM(int command)
		{
			try
			{
				m_moduleInfo.ExecEnglishGrammerCOM(command);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Throttled like the search button through m_openingNavi. The inverse of LVNavi.Checked is
		/// passed on.
		/// </summary>
		private void LVNavi_Click(object sender, System.EventArgs e)
		{
			if (DateTime.Compare(DateTime.Now, m_openingNavi) < 0)
			{
				// ignore rapid command on the short interval
				MessageBeep(0x11111111u);
				return;
			}
			m_openingNavi = DateTime.Now.AddMilliseconds(c_launchIntervalMilliseconds);

			NaviCommand(!LVNavi.Checked);
		}

		/// <summary>
		/// Starts the navigator from the install folder. Nothing starts when the folder value is
		/// empty.
		/// </summary>
		private void NaviCommand(bool navi)
		{
			// Launch Trans Navi
			string navip = (string)Registry.GetValue(c_regProductInfoKey,
											  c_regInstallFolderEntry,
											  "");
			if (!string.IsNullOrEmpty(navip))
			{
				string parg = navip + c_execNaviExe;
				System.Diagnostics.Process.Start(parg);
			}
		}
	}
}
