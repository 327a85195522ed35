/*
 * Handles the panel form's command dispatch, its news check, and its tray and floating-icon
 * interactions. ExecCommand maps a command string to one action and reports failure only through
 * its return value. A background check compares the news page's Last-Modified header with the date
 * the user last read it. When the news is newer, NewsUpdated is marshalled to the UI thread and
 * starts newsTimer, and ShowNews records the read date before opening the news dialog. Minimizing
 * can bring up a PanelIconForm whose MouseDown and MouseUp handlers share the mouse field to
 * choose between translating and reopening the panel.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Net;
using Microsoft.Win32;
using System.Globalization;

namespace DalleTia.Panel
{
  public partial class NewPanelForm : Form
  {
    #region Command

    /// <summary>
    /// Unknown commands do nothing. Any exception is swallowed and returns false.
    /// </summary>
    private bool ExecCommand(string command)
    {
      // Starts true, so any command that completes reports success, including strings that match
      // no case; only the catch turns it false.
      bool returnValue = true;
      try
      {
        switch (command)
        {
          case c_execNaviClose:
            // Unchecks miOCR first so NaviCommand receives false and acts on the unchecked state.
            miOCR.Checked = false;
            NaviCommand(miOCR.Checked);
            break;
          case c_execSearch:
            SearchCommand();
            break;
          case c_execTranslate:
            TranslateCommand();
            break;
          case c_execLookup:
            LookupCommand();
            break;
          case c_execTool_TranslationAssistant:
            ExecTranslationAssistant();
            break;
          case c_execTool_Grinder:
            ExecGrinder();
            break;
          case c_execTool_HotTrans:
            ExecHotTrans();
            break;
          case c_execTool_DictionaryBrowser:
            ExecDictionaryBrowser();
            break;
          case c_execTool_MultiDictionaryBrowser:
            ExecMultiDictionaryBrowser();
            break;
          case c_execTool_KenDictionaryBrowser:
            ExecKenDictionaryBrowser();
            break;
          case c_execTool_LVED:
            ExecLVED();
            break;
          case c_execTool_EnglishMail:
            ExecEnglishMail();
            break;
          case c_execTool_EnglishGrammer:
            ExecEnglishGrammer();
            break;
          case c_execTool_Converter:
            ExecConverter();
            break;
          case c_execTool_Interpreter:
            ExecInterpreter();
            break;
          case c_execTool_Deskbar:
            // The desk bar is shown only when m_runningXP is set; otherwise an informational box
            // appears and the command still returns true.
            if (m_runningXP)
              ShowDeskBar();
            else
              MessageBox.Show(this, Properties.Resources.StrRes_OnlyXP, Properties.Resources.StrRes_AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            break;
          case c_execSetup_FontPrefsEditor:
            ExecFontPrefsEditor();
            break;
          case c_execSetup_AddinManager:
            ExecAddinManager();
            break;
          case c_execDalleTiaUpdater:
            ExecDalleTiaUpdater();
            break;
        }
      }
      catch
      {
        returnValue = false;
      }
      return returnValue;
    }
    private void WaitAMoment()
    {
      // Pumps pending window messages three times with 100 ms pauses, about 300 ms in all, so the
      // UI can repaint while the caller waits.
      for (int i = 0; i < 3; i++)
      {
        Application.DoEvents();
        Thread.Sleep(100);
      }
    }
    #endregion

    private void CheckNewsUpdatedTask()
    {
      if (CheckNewsUpdated())
      {
        // NewsUpdated touches newsTimer, so from a non-UI thread it is run through Invoke on the
        // form's thread.
        EventHandler method = NewsUpdated;
        if (method != null)
        {
          if (InvokeRequired)
            Invoke(method);
          else
            method(this, null);
        }
      }
    }
    private bool CheckNewsUpdated()
    {
      // Starts true, so if the request or the date parsing throws, the empty catch keeps true and
      // the news is treated as updated.
      bool returnValue = true;
      try
      {
        RegistryKey key = Registry.LocalMachine.OpenSubKey(c_regNewsKey);
        if (key != null)
        {
          // The machine-wide registry value replaces m_newsURL when present; the current m_newsURL
          // is the fallback when the value is absent.
          m_newsURL = (string)key.GetValue(c_regNewsEntry, m_newsURL);
          key.Close();
        }
        if (string.IsNullOrEmpty(m_newsURL))
          return false;

        // 最終更新日の取得
        Uri newsURI = new Uri(m_newsURL);
        // Opening the stream is enough to receive the response headers; the body is never read,
        // and the stream is disposed right after.
        WebClient wClient = new WebClient();
        using(Stream webStream = wClient.OpenRead(newsURI))
          m_newsLastModifiedDate = wClient.ResponseHeaders["Last-Modified"];

        string readDate = string.Empty;
        // This per-user key holds the Last-Modified text that ShowNews saved when the user last
        // opened the news.
        key = Registry.CurrentUser.OpenSubKey(@"Software\DalleTia_Corp\KoryaV16\Panel\News");
        if (key != null)
        {
          readDate = (string)key.GetValue(c_regNewsReadDateEntry);
          key.Close();
        }

        // With no stored read date the user has never opened the news, so it counts as new.
        if (string.IsNullOrEmpty(readDate))
          return true;

        // Either the custom pattern or the standard "r" RFC1123 pattern is accepted, parsed with
        // invariant culture.
        string[] RFC1123 = new string[] { "ddd, d MMM yyyy HH':'mm':'ss zzz", "r" };
        DateTime dt1 = DateTime.ParseExact(m_newsLastModifiedDate, RFC1123, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);
        DateTime dt2 = DateTime.ParseExact(readDate, RFC1123, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);

        // True only when the server date is strictly later than the stored one; equal dates mean
        // the news was already read.
        returnValue = DateTime.Compare(dt1, dt2) > 0;
      }
      catch
      {
      }
      return returnValue;
    }
    private void NewsUpdated(object sender, EventArgs e)
    {
      // Uses a one-second interval for newsTimer.
      newsTimer.Interval = 1000;
      newsTimer.Start();
    }
    private void NewsTimer_Tick(object sender, EventArgs e)
    {
      // Stopping and starting again keeps the timer running at the same interval until ShowNews
      // stops it.
      newsTimer.Stop();
      newsTimer.Start();
    }
    private void LVNews_Click(object sender, EventArgs e)
    {
      ShowNews();
    }
    private void ShowNews()
    {
      try
      {
        // Stops newsTimer first so its ticking ends once the user opens the news.
        newsTimer.Stop();

        // 最終更新日の取得
        if (string.IsNullOrEmpty(m_newsLastModifiedDate))
        {
          // The header is fetched only when no earlier check stored it, using the same
          // headers-only request as CheckNewsUpdated.
          Uri newsURI = new Uri(m_newsURL);
          WebClient wClient = new WebClient();
          using (wClient.OpenRead(newsURI))
            m_newsLastModifiedDate = wClient.ResponseHeaders["Last-Modified"];
        }

        // 読んだ事にする
        if (!string.IsNullOrEmpty(m_newsLastModifiedDate))
        {
          // Saving the header text as the read date makes the next CheckNewsUpdated find equal
          // dates and return false until the server date changes.
          RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\DalleTia_Corp\KoryaV16\Panel\News");
          if (key != null)
          {
            key.SetValue(c_regNewsReadDateEntry, m_newsLastModifiedDate);
            key.Close();
          }
        }

        DalleTiaNewsForm newsForm = new DalleTiaNewsForm(m_newsURL);
        // Shown modally; the form is disposed explicitly after it closes.
        newsForm.ShowDialog(this);
        newsForm.Dispose();
      }
      catch
      {
        // Any failure above, such as an empty or malformed URL or a failed request, skips the
        // dialog and shows this message instead.
        MessageBox.Show(this, Properties.Resources.StrRes_NavigateNewsError, Properties.Resources.StrRes_AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }
    private void Panel_MouseClick(object sender, MouseEventArgs e)
    {
      // Only a left click restores the panel; SetForegroundWindow brings it in front of other
      // applications' windows.
      if (e.Button == MouseButtons.Left)
      {
        Show();
        WindowState = FormWindowState.Normal;
        SetForegroundWindow(Handle);
      }
    }
    private void NotifyIcon_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Syncs the Resident item's check mark with m_resident each time the tray menu opens; if the
      // item is not found, nothing is set.
      ToolStripMenuItem tsmi = (ToolStripMenuItem)cmsNotifyIcon.Items["miResident"];
      if (tsmi != null)
        tsmi.Checked = m_resident;
    }
    private void ShowPanel_Click(object sender, EventArgs e)
    {
      Show();
      WindowState = FormWindowState.Normal;
      SetForegroundWindow(Handle);
    }
    private void Resident_Click(object sender, EventArgs e)
    {
      SetResident(!m_resident);
    }
    private void Close_Click(object sender, EventArgs e)
    {
      Close();
    }
    private void ShowPanelIcon(int num)
    {
      // The value 2 hides the floating icon; any other value creates the icon if needed, passing
      // the same value to its constructor, and sets Start true.
      if (num != 2) //常駐展開
      {
        if (m_panelIcon == null)
        {
          // Created once and reused; its FormClosing handler clears the field so that a later call
          // builds a new one.
          m_panelIcon = new PanelIconForm(num);
          m_panelIcon.FormClosing += new FormClosingEventHandler(PanelIconForm_FormClosing);
          m_panelIcon.pbPanelIcon.MouseDown += new MouseEventHandler(pbPanelIcon_MouseDown); //V12.0でパネルアイコンにマウスイベントハンドルを追加
          m_panelIcon.pbPanelIcon.MouseUp += new MouseEventHandler(pbPanelIcon_MouseUp);     //V12.0でパネルアイコンにマウスイベントハンドルを追加
        }
        m_panelIcon.Start = true;
      }
      else
      {
        if (m_panelIcon != null)
          m_panelIcon.Start = false;
      }
    }
    private void pbPanelIcon_MouseDown(object sender, MouseEventArgs e)
    {     
      //V12.0でパネルアイコンにマウスイベント追加
      switch (e.Button)
      {
        case MouseButtons.Left:
          // Records the pressed button for MouseUp; other buttons leave mouse unchanged, so
          // MouseUp acts on the last left or right press.
          mouse = "left";
          break;
        case MouseButtons.Right:
          mouse = "right";
          break;
        default:
          break;
      }
    }

    private void pbPanelIcon_MouseUp(object sender, MouseEventArgs e)
    {
      if (mouse == "left")//　アイコンの左クリックで常駐翻訳もしくはスマート翻訳
      {
        // With m_showIcon 0 a left click runs TranslateCommand, and with 1 it runs LookupCommand;
        // other values do nothing.
        if (m_showIcon == 0)
          TranslateCommand();
        else if (m_showIcon == 1)
          LookupCommand();
      }
      else if (mouse == "right") //アイコンの右クリックでパネルを開く。
      {
        Show();
        // A right click reopens the panel with its top-left corner at the cursor.
        Point desktopLocation = MousePosition;
        DesktopLocation = desktopLocation;
        WindowState = FormWindowState.Normal;
      }
    }

    private void PanelIconForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      m_panelIcon = null;
    }
    private void ShowHelp_Click(object sender, EventArgs e)
    {
      // The help file is expected in the application's startup folder.
      Help.ShowHelp(this, Application.StartupPath + @"\K16Panel.chm");
    }
    private void About_Click(object sender, EventArgs e)
    {
      DalleTia.AboutDialog.AboutDlgForm dlg = new DalleTia.AboutDialog.AboutDlgForm("KoryaV16" , null , System.Reflection.Assembly.GetExecutingAssembly());
      // m_modalLocking stays set while the About dialog is open and is cleared after it returns.
      m_modalLocking = true;
      dlg.ShowDialog(this);
      m_modalLocking = false;
      dlg.Dispose();
    }
    private void Panel_DragDrop(object sender, DragEventArgs e)
    {
    }
    private void Panel_DragEnter(object sender, DragEventArgs e)
    {
      // Only Unicode or ANSI text drags get the Copy effect; everything else is refused.
      if (e.Data.GetDataPresent(DataFormats.UnicodeText) ||
          e.Data.GetDataPresent(DataFormats.Text))
        e.Effect = DragDropEffects.Copy;
      else
        e.Effect = DragDropEffects.None;
    }

    private void btUniversalAssistant_Click(object sender, EventArgs e)
    {
      m_moduleInfo.LoadUniversalAssistant(m_curPair, m_curStyle);
    }
    private void miOCR_Click(object sender, EventArgs e)
    {
      m_moduleInfo.Readiris(null);
    }

    private string GetTAPath()
    {
      string taPath = "";

      // An empty ProgID leaves the path empty, while a failed registry lookup makes
      // GetLocalServer32 return null.
      string taProgId = m_moduleInfo.GetTranslationAssistantProgID();
      if (!string.IsNullOrEmpty(taProgId))
        taPath = GetLocalServer32(taProgId);

      return taPath;
    }

    private string GetLocalServer32(string sProgId)
    {
      try
      {
        RegistryKey regkeyCLASSES = Registry.LocalMachine;
        RegistryKey regkeyCLSID = null;

        string strGUID = null;
        string strFullPath = null;

        // Two lookups under HKLM\Software\Classes: ProgID\CLSID gives the class GUID, then
        // CLSID\{GUID}\LocalServer32 gives the server path.
        regkeyCLSID = regkeyCLASSES.OpenSubKey("Software\\Classes\\" + sProgId + "\\CLSID");

        //クラスIDの取得
        strGUID = regkeyCLSID.GetValue("")?.ToString();
        regkeyCLSID.Close();

        //クラスIDを使ってLocalServer32を取得
        regkeyCLSID = regkeyCLASSES.OpenSubKey("Software\\Classes\\CLSID\\" + strGUID + "\\LocalServer32");
        strFullPath = regkeyCLSID.GetValue("")?.ToString();
        regkeyCLSID.Close();

        // A missing key or value throws here or earlier, and the catch turns that into null.
        return strFullPath.Trim();
      }
      catch
      {
        return null;
      }
    }
    private void btFile_Click(object sender, EventArgs e)
    {
      OpenFileDialog FileDialogForm1 = new OpenFileDialog();
      FileDialogForm1.Filter = Properties.Resources.StrRes_FileFilter;

      if (FileDialogForm1.ShowDialog(this) == DialogResult.OK)
      {
        string fname = FileDialogForm1.FileName;
        int filterIndex = FileDialogForm1.FilterIndex;

        // FilterIndex is 1-based and follows the order of entries in StrRes_FileFilter; an index
        // above 3 does nothing.
        switch (filterIndex)
        {
          case 1: //翻訳アシスタント
            if (!string.IsNullOrEmpty(m_strTaPath))
            {
              // The file name is quoted so that a path with spaces reaches the assistant as one
              // argument.
              string cmd = string.Format("\"{0}\"", fname);
              Process.Start(m_strTaPath, cmd);

            }
            break;
          case 2: //スマート翻訳
            m_moduleInfo.SmartBrowserTranslateFileCommand(fname, m_curPair, m_curStyle);
            break;
          case 3: //スーパー翻訳
            m_moduleInfo.TranslateFileCommand(fname, m_curPair, m_curStyle);
            break;
        }
      }
    }

    private void NewPanelForm_Resize(object sender, EventArgs e)
    {
      if (WindowState == FormWindowState.Minimized)
      {
        // When showTransIconActive is false, this minimize only sets it; each later minimize shows
        // the floating icon according to m_showIcon.
        if (showTransIconActive)
          ShowPanelIcon(m_showIcon);
        showTransIconActive = true;
      }
      else
      {
        // Restoring closes the icon, and its FormClosing handler then clears m_panelIcon.
        if (m_panelIcon != null)
          m_panelIcon.Close();
      }
    }

    private void CheckProcess_Tick(object sender, EventArgs e)
    {
      // Once no process named CheckProcessName remains, the panel is restored and this polling
      // timer stops.
      Process[] p = Process.GetProcessesByName(CheckProcessName);
      if (p.Length == 0)
      {
        Show();
        WindowState = FormWindowState.Normal;
        CheckProcess.Stop();
      }
    }

    protected override void Dispose(bool disposing)
    {
      // Disposes the designer's components container before the base form releases its own
      // resources.
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }
  }
}
