/*
 * Runs the resident panel form through PanelScope, which shows it, pumps messages and closes it,
 * and checks what it persists under the user's panel key. Menu items and private fields are
 * reached by reflection, and dialogs are answered from timers armed before the click that opens
 * them. Selections and clipboard contents are set with xclip, and keys are pressed with xdotool.
 * Launch lines are read from the engine scope's Output, while the applet's translation window runs
 * on its own worker and is read through Invoke. Some tests also run the panel executable under
 * mono, serve a local news page, or create machine registry keys that their finally blocks remove.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using DalleTia.Panel;
using Microsoft.Win32;
using Panel.DictionaryBrowserLight;
using Panel.TranslatorAssistantLight;
using Xunit;

namespace DalleTia.Tests
{
    public class PanelTests
    {
        private const string Pairs = "English to Japanese";
        private const string StyleKey = @"Software\DalleTia_Corp\KoryaV16\CommonPreferences";

        /// <summary>
        /// Launch output with carriage returns and blank lines removed, so expected arrays list
        /// only real lines.
        /// </summary>
        private static string[] Lines(EngineScope engine)
        {
            return engine.Output.Replace("\r", "").Split('\n').Where(l => l.Length > 0).ToArray();
        }

        /// <summary>The light translation window that the applet's worker runs.</summary>
        internal static TranslationAssistantLightForm Applet()
        {
            // The worker starts the applet asynchronously. Up to five seconds of pumping let it
            // come alive before its private form field is read.
            var worker = TranslatorAssistantLightApplication.Worker;
            PanelScope.PumpUntil(() => worker.Alive);
            return (TranslationAssistantLightForm)typeof(AppletWorker).GetField("fAppletForm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(worker);
        }

        internal static string[] Shown(TranslationAssistantLightForm form)
        {
            // The read goes through form.Invoke so the text boxes are read on the thread that owns
            // the form.
            return (string[])form.Invoke(new Func<string[]>(() => new[] { form.SourceBox.Text, form.TranslationBox.Text }));
        }

        [Fact]
        public void SecondStartHandsItsCommandToTheRunningPanel()
        {
            using (new EngineScope(Pairs))
            {
                // Clears the panel settings and turns the news check off, as PanelScope does,
                // because this test starts real processes instead of a PanelScope.
                EngineScope.DeleteUserKey(PanelScope.PanelKey);
                Registry.CurrentUser.CreateSubKey(PanelScope.PanelKey + @"\Env").SetValue("CheckNews", 0);
                string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DalleTiaPanel.exe");
                // The executable is run under mono with stdout redirected; the test reads the
                // first instance's launch lines from that output.
                Func<string, Process> start = args => Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + args) { UseShellExecute = false, RedirectStandardOutput = true });
                Process first = start("");
                try
                {
                    // On Unix a .NET named pipe is a socket file in the temp folder named with the
                    // CoreFxPipe_ prefix. Its appearance shows that the first instance is
                    // listening, and the extra two seconds let it finish starting.
                    string pipe = Path.Combine(Path.GetTempPath(), "CoreFxPipe_K16TransPanel");
                    Assert.True(PanelScope.PumpUntil(() => File.Exists(pipe)));
                    PanelScope.Pump(2000);
                    // A second instance given "DB" exits with code 0 and prints nothing itself.
                    // The dictionary launch shows up in the first instance's output, so the
                    // command was handed over.
                    Process second = start("DB");
                    Assert.True(second.WaitForExit(20000));
                    Assert.Equal(0, second.ExitCode);
                    Assert.Equal("", second.StandardOutput.ReadToEnd());
                    // A third start without arguments also exits cleanly while the first one runs.
                    Process third = start("");
                    Assert.True(third.WaitForExit(20000));
                    Assert.Equal(0, third.ExitCode);
                }
                finally
                {
                    // The first instance never exits on its own. Killing it and waiting for it
                    // ends its stdout, so ReadToEnd can return.
                    first.Kill();
                    first.WaitForExit();
                }
                Assert.Contains("Launch\tK16EWDictionaryBrowserExe.Application\t0\t\t\t", first.StandardOutput.ReadToEnd());
            }
        }

        [Fact]
        public void DirectionMenuListsPairsAndTheChoiceSurvivesARestart()
        {
            using (new EngineScope(Pairs, "Japanese to English"))
            {
                NotifyIcon tray;
                using (var p = new PanelScope())
                {
                    tray = p.Field<NotifyIcon>("niPanel");
                    Assert.True(tray.Visible);
                    var pairs = p.Field<ToolStripDropDownButton>("btLanguagePair");
                    // Menu texts are the UI names of the installed pairs. The first one is checked
                    // because nothing was saved.
                    Assert.Equal(new[] { "EnglishUI→JapaneseUI", "JapaneseUI→EnglishUI" }, pairs.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                    Assert.True(((ToolStripMenuItem)pairs.DropDownItems[0]).Checked);
                    pairs.DropDownItems[1].PerformClick();
                    Assert.Equal("Japanese to English", p.Field<string>("m_curPair"));
                    Assert.True(((ToolStripMenuItem)pairs.DropDownItems[1]).Checked);
                    Assert.Equal("GeneralUI", p.Field<ToolStripDropDownButton>("btTranslateStyle").Text);
                }
                // Disposing the scope closes the panel, which hides the tray icon.
                Assert.False(tray.Visible);
                // false keeps the saved settings, so the restarted panel has to restore the chosen
                // pair and its check mark.
                using (var p = new PanelScope(false))
                {
                    Assert.Equal("Japanese to English", p.Field<string>("m_curPair"));
                    Assert.True(((ToolStripMenuItem)p.Field<ToolStripDropDownButton>("btLanguagePair").DropDownItems[1]).Checked);
                }
                // With Japanese the only language, the panel starts on its default pair.
                string data = Environment.GetEnvironmentVariable("ENGINE_STANDIN_DATA");
                // Keeps every line of the engine data file except "language" lines for languages
                // other than Japanese.
                File.WriteAllLines(data, File.ReadAllLines(data).Where(l => !l.StartsWith("language\t") || l.StartsWith("language\tJapanese\t")));
                using (var p = new PanelScope())
                {
                    Assert.Equal("English to Japanese", p.Field<string>("m_curPair"));
                }
            }
        }

        [Fact]
        public void StyleMenuSetsTheStyleLaunchesTheManagerAndFollowsTheRegistry()
        {
            using (var engine = new EngineScope(Pairs))
            using (var p = new PanelScope())
            {
                var styles = p.Field<ToolStripDropDownButton>("btTranslateStyle");
                // The style menu lists the pair's styles, then a separator (empty text), then the
                // edit item.
                Assert.Equal(new[] { "GeneralUI", "BusinessUI", "", "翻訳スタイルの編集" }, styles.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                styles.DropDownItems[1].PerformClick();
                Assert.Equal("Business", p.Field<string>("m_curStyle"));
                Assert.Equal("BusinessUI", styles.Text);
                // Both the menu item and the edit item launch the style manager with the current
                // style and pair, which gives the count of 2.
                p.Item("miStyle_StyleManager").PerformClick();
                p.Item("Edit_Style").PerformClick();
                Assert.Equal(2, Lines(engine).Count(l => l == "Launch\tK16TranslationStyleManager.Application\t0\tBusiness\tEnglish to Japanese\t"));

                // Removing an item leaves the menu at three entries; seeing four again proves that
                // a registry change under the preferences key rebuilt it.
                styles.DropDownItems.RemoveAt(0);
                try
                {
                    // A new GUID each run ensures the value really changes and a change is
                    // noticed. The rebuilt menu keeps Business checked.
                    Registry.CurrentUser.CreateSubKey(StyleKey + @"\Translation Engine\Korya2015 E to J Translation Engine 15.5\Name").SetValue("Edited", Guid.NewGuid().ToString());
                    Assert.True(PanelScope.PumpUntil(() => styles.DropDownItems.Count == 4));
                    Assert.True(((ToolStripMenuItem)styles.DropDownItems[1]).Checked);
                }
                finally
                {
                    EngineScope.DeleteUserKey(StyleKey);
                }
            }
        }

        [Fact]
        public void SelectTranslateOpensTheAppletWithTheSelection()
        {
            using (new EngineScope(Pairs))
            using (var p = new PanelScope())
            {
                // Translate reads the PRIMARY selection and shows it, with its translation, in the
                // applet window.
                PanelScope.Select("hello world");
                p.Item("btTranslate").PerformClick();
                TranslationAssistantLightForm applet = Applet();
                Assert.Equal(new[] { "hello world", "こんにちは 世界" }, Shown(applet));
                // An empty selection clears both boxes of the already open applet.
                PanelScope.Select("");
                p.Item("btTranslate").PerformClick();
                Assert.Equal(new[] { "", "" }, Shown(applet));
                TranslatorAssistantLightApplication.Worker.Quit();
            }
        }

        [Fact]
        public void ToolSupportAndSettingsItemsLaunchWhatTheyName()
        {
            using (var engine = new EngineScope(Pairs))
            using (var p = new PanelScope())
            {
                PanelScope.Select("hello");
                // Each item must be visible before it is clicked. The expected lines below follow
                // this click order, one line per item.
                foreach (string item in new[] { "btSelectLookup", "btTA", "tool_TranslateFile", "tool_Lookup", "miTool_Converter", "VersionCheck",
                    "Setup_Addin", "Setup_AgentConfigure", "Setup_FontPrefsEditor", "Setup_Proxy", "Setup_UDFolder", "KoryaUP" })
                {
                    Assert.True(p.Item(item).Available, item);
                    p.Item(item).PerformClick();
                }
                // The first item sends the selection "hello". The others send no text; the tool
                // items carry numeric modes for the tools component, and the settings launchers
                // carry no pair.
                Assert.Equal(new[]
                {
                    "Launch\tK16EWDictionaryBrowserExe.Application\t0\thello\t\t",
                    "TranslationAssistant\t\tEnglish to Japanese\tGeneral",
                    "Launch\tK16ToolsCallCOM.LPToolsCOM\t8\t\tEnglish to Japanese\t",
                    "Launch\tK16DictionaryBrowserLight.Application\t0\t\tEnglish to Japanese\tGeneral",
                    "Launch\tK16ToolsCallCOM.LPToolsCOM\t3\t\tEnglish to Japanese\t",
                    "Launch\tK16ToolsCallCOM.LPToolsCOM\t17\t\tEnglish to Japanese\t",
                    "Launch\tK16AddinManagerExe.Application\t0\t\t\t",
                    "Launch\tK16ToolsCallCOM.LPToolsCOM\t10\t\tEnglish to Japanese\t",
                    "Launch\tK16CommonPreferencesEditor.Application\t0\t\t\t",
                    "Launch\tK16ToolsCallCOM.LPToolsCOM\t12\t\tEnglish to Japanese\t",
                    "Launch\tK16ToolsCallCOM.LPToolsCOM\t13\t\tEnglish to Japanese\t",
                    "Launch\tK16ToolsCallCOM.LPToolsCOM\t16\t\tEnglish to Japanese\t",
                }, Lines(engine));
                // The updater closes the panel; unregistered components are hidden.
                Assert.True(p.Panel.IsDisposed);
                // These items are hidden because their components are not registered in this
                // environment.
                foreach (string item in new[] { "tool_HotTrans", "tool_SearchTrans", "miTool_DictionaryBrowser", "miTool_LVED", "LV_Licence", "LVDict", "miOCR" })
                {
                    Assert.False(p.Item(item).Available, item);
                }
            }
        }

        [Fact]
        public void RegisteredComponentsAndLinksAreShown()
        {
            // Creates an install folder containing the BinaryModules executable, a dictionary link
            // URL and a CLSID for the search translator. The test expects these to make the
            // matching items visible.
            string folder = Path.Combine(Path.GetTempPath(), "k16install");
            Directory.CreateDirectory(Path.Combine(folder, "BinaryModules"));
            File.WriteAllText(Path.Combine(folder, "BinaryModules", "K16SCW.exe"), "");
            RegistryKey product = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DalleTia_Corp\KoryaV16\ProductInfo");
            product.SetValue("InstallFolder", folder);
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DalleTia_Corp\KoryaV16\UpdateInfo").SetValue("LVEDURL", "http://127.0.0.1/dict");
            Registry.ClassesRoot.CreateSubKey(@"K16SearchTranslator.Application\CLSID").SetValue("", "{3A0E7F35-1B6C-4E55-8B4F-3C2D1E0F9A11}");
            try
            {
                using (var engine = new EngineScope(Pairs))
                using (var p = new PanelScope())
                {
                    Assert.True(p.Item("tool_SearchTrans").Available);
                    Assert.True(p.Item("LV_Licence").Available);
                    // The link item is visible and also enabled once the URL is set.
                    Assert.True(p.Item("LVDict").Available && p.Item("LVDict").Enabled);
                    Assert.False(p.Item("tool_HotTrans").Available);
                    PanelScope.Select("world");
                    p.Item("tool_SearchTrans").PerformClick();
                    // The search translator gets the selection with the current pair and style.
                    Assert.Contains("Launch\tK16SearchTranslator.Application\t0\tworld\tEnglish to Japanese\tGeneral", Lines(engine));
                }
            }
            finally
            {
                Registry.ClassesRoot.DeleteSubKeyTree("K16SearchTranslator.Application", false);
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\DalleTia_Corp\KoryaV16", false);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void WatchByClipboardAndByTouch()
        {
            using (new EngineScope(Pairs))
            using (var p = new PanelScope())
            {
                // Clipboard mode comes first; the watch button then opens the touch translation
                // form, and a clipboard copy triggers a translation into it.
                p.Item("miWatch_Clipboard").PerformClick();
                p.Call("WatchButton_Click", p.Panel, EventArgs.Empty);
                var translation = p.Field<TranslationAssistantLightForm>("fTouchTranslationForm");
                Assert.True(translation.Visible);
                PanelScope.Select("hello world", "clipboard");
                Assert.True(PanelScope.PumpUntil(() => translation.TranslationBox.Text == "こんにちは 世界"));

                // Switching the command to lookup hides the translation form and sends the next
                // copy to the lookup form. The lookup form lists one line per word.
                p.Item("miWatch_Lookup").PerformClick();
                var lookup = p.Field<DictionaryBrowserLightForm>("fTouchLookupForm");
                PanelScope.Select("world hello", "clipboard");
                Assert.True(PanelScope.PumpUntil(() => lookup.EntryBox.Text == "world\t世界" + Environment.NewLine + "hello\tこんにちは"));
                Assert.False(translation.Visible);

                p.Item("miWatch_Translate").PerformClick();
                // The cursor is moved clear of the window, because a cursor over a touch form
                // pauses watching.
                Cursor.Position = new System.Drawing.Point(translation.Right + 100, translation.Bottom + 100);
                p.Item("miWatch_Touch").PerformClick();
                // Touch mode stops using the clipboard viewer and reads the PRIMARY selection
                // instead.
                Assert.False(p.Field<bool>("m_SetClipboardViewer"));
                PanelScope.Select("world");
                Assert.True(PanelScope.PumpUntil(() => translation.TranslationBox.Text == "世界"));
                // Touch watching pauses over either window, though both were first made in clipboard mode.
                foreach (Form form in new Form[] { translation, lookup })
                {
                    // Each form is brought up with its own command, and pausing is checked by
                    // moving the cursor onto its centre and then away from it.
                    p.Item(form == lookup ? "miWatch_Lookup" : "miWatch_Translate").PerformClick();
                    Cursor.Position = form.PointToScreen(new System.Drawing.Point(form.ClientSize.Width / 2, form.ClientSize.Height / 2));
                    Assert.True(PanelScope.PumpUntil(() => p.Field<bool>("fMouseOnTouchForm")));
                    Cursor.Position = new System.Drawing.Point(form.Right + 100, form.Bottom + 100);
                    Assert.True(PanelScope.PumpUntil(() => !p.Field<bool>("fMouseOnTouchForm")));
                }
                p.Item("miWatch_Translate").PerformClick();

                // Alt is required: nothing is read while it is up, the selection is read while it is held.
                p.Call("SetWatchKey", false, false, true);
                PanelScope.Select("hello");
                // A cursor move of 50 pixels, kept on screen by moving left when X is 640 or more,
                // is what prompts a touch read.
                Cursor.Position = new System.Drawing.Point(Cursor.Position.X < 640 ? Cursor.Position.X + 50 : Cursor.Position.X - 50, Cursor.Position.Y);
                // With Alt up, 1.5 seconds of pumping must leave the earlier translation in place.
                PanelScope.Pump(1500);
                Assert.Equal("世界", translation.TranslationBox.Text);
                PanelScope.Key("keydown", "alt");
                try
                {
                    Assert.True(PanelScope.PumpUntil(() => translation.TranslationBox.Text == "こんにちは"));
                }
                finally
                {
                    PanelScope.Key("keyup", "alt");
                }

                // Closing the touch window turns watching off.
                translation.Close();
                Assert.False(p.Field<bool>("m_watch"));
            }
        }

        [Fact]
        public void SpeechMenuReadsTheSelectionAloud()
        {
            // Registering the speech component's CLSID makes the speech menu visible.
            Registry.ClassesRoot.CreateSubKey(@"K16Agent.LVSpeech\CLSID").SetValue("", "{5B0A7C8E-1D2F-4E3A-9B4C-6D7E8F901234}");
            try
            {
                using (var engine = new EngineScope(Pairs))
                using (var p = new PanelScope())
                {
                    var speech = (ToolStripMenuItem)p.Item("btSpeech");
                    Assert.True(speech.Available);
                    Assert.Equal(new[] { "EnglishUI", "JapaneseUI", "ChineseUI" }, speech.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                    PanelScope.Select("hello");
                    // The handler is armed before the click, because the click shows a modal
                    // sniffer form. Pressing its button lets the speech launch go on.
                    PanelScope.WhenShown<SnifferForm>(f => PanelScope.Control<Button>(f, "btSniffer").PerformClick());
                    // Item 1 is Japanese, and the launch carries the selection with that language.
                    speech.DropDownItems[1].PerformClick();
                    Assert.Contains("Launch\tK16Agent.LVSpeech\t13592\thello\tJapanese\t", Lines(engine));
                }
            }
            finally
            {
                Registry.ClassesRoot.DeleteSubKeyTree("K16Agent.LVSpeech", false);
            }
        }

        [Fact]
        public void SettingsDialogAppliesOnOkOnlyAndPersists()
        {
            const string run = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
            using (new EngineScope(Pairs))
            {
                using (var p = new PanelScope())
                {
                    int tab = -1;
                    // Every change below takes effect only when OK is pressed.
                    PanelScope.WhenShown<SetupDlgForm>(dlg =>
                    {
                        tab = PanelScope.Control<TabControl>(dlg, "tcSetupDlg").SelectedIndex;
                        PanelScope.Control<CheckBox>(dlg, "ckTopMost").Checked = true;
                        PanelScope.Control<CheckBox>(dlg, "ckResident").Checked = true;
                        PanelScope.Control<ComboBox>(dlg, "cbShowIcon").SelectedIndex = 1;
                        PanelScope.Control<RadioButton>(dlg, "rbWatch_Lookup").Checked = true;
                        PanelScope.Control<CheckBox>(dlg, "ckWatch_Alt").Checked = true;
                        PanelScope.Control<Button>(dlg, "btSetupDlg_OK").PerformClick();
                    });
                    p.Item("settingPanel").PerformClick();
                    // The settings item opens the dialog on tab 0, and the watch item opens it on
                    // tab 1.
                    Assert.Equal(0, tab);
                    Assert.True(p.Panel.TopMost);
                    Assert.Equal(1, p.Field<int>("m_showIcon"));
                    Assert.Equal(WATCHCOMMAND.LOOKUP, p.Field<WATCHCOMMAND>("m_watchCommand"));
                    // Choosing resident writes a startup command to the user's Run key, ending
                    // with the /Startup argument.
                    Assert.EndsWith(" /Startup", (string)Registry.CurrentUser.OpenSubKey(run).GetValue("KoryaV16_Panel"));

                    PanelScope.WhenShown<SetupDlgForm>(dlg =>
                    {
                        tab = PanelScope.Control<TabControl>(dlg, "tcSetupDlg").SelectedIndex;
                        PanelScope.Control<CheckBox>(dlg, "ckTopMost").Checked = false;
                        PanelScope.Control<Button>(dlg, "btSetupDlg_Cancel").PerformClick();
                    });
                    p.Item("watchPanel").PerformClick();
                    Assert.Equal(1, tab);
                    // Cancel discards the cleared TopMost box, so the top-most setting stays on.
                    Assert.True(p.Field<bool>("m_topMostMode"));
                }
                // The restarted panel reads all four settings back from the registry.
                using (var p = new PanelScope(false))
                {
                    Assert.True(p.Field<bool>("m_topMostMode"));
                    Assert.True(p.Field<bool>("m_resident"));
                    Assert.True(p.Field<bool>("m_watchAltKey"));
                    Assert.Equal(WATCHCOMMAND.LOOKUP, p.Field<WATCHCOMMAND>("m_watchCommand"));
                    // Clicking the resident item turns residency off and removes the Run value.
                    p.Item("miResident").PerformClick();
                    Assert.Null(Registry.CurrentUser.OpenSubKey(run).GetValue("KoryaV16_Panel"));
                }
            }
        }

        [Fact]
        public void TrayMenuAndMinimizedIcon()
        {
            using (var engine = new EngineScope(Pairs))
            using (var p = new PanelScope())
            {
                string about = null;
                PanelScope.WhenShown<DalleTia.AboutDialog.AboutDlgForm>(dlg =>
                {
                    about = string.Join("|", dlg.Controls.Cast<Control>().Select(c => c.Text));
                    dlg.Close();
                });
                // The about item the constructor put in the system menu (WM_SYSCOMMAND, id 4).
                typeof(Form).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p.Panel, new object[] { Message.Create(p.Panel.Handle, 0x0112, (IntPtr)4, IntPtr.Zero) });
                Assert.Contains("KoryaV16\nDalleTiaPanel ", about);

                // What minimizing does (Xvfb has no window manager to minimize the window).
                p.Call("ShowPanelIcon", 0);
                var icon = p.Field<PanelIconForm>("m_panelIcon");
                Assert.True(icon.Start);
                PanelScope.Select("hello");
                var left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                // A left click, down then up, translates the PRIMARY selection in the applet.
                p.Call("pbPanelIcon_MouseDown", icon.pbPanelIcon, left);
                p.Call("pbPanelIcon_MouseUp", icon.pbPanelIcon, left);
                Assert.Equal(new[] { "hello", "こんにちは" }, Shown(Applet()));
                TranslatorAssistantLightApplication.Worker.Quit();

                var right = new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0);
                // A right click restores the panel to the Normal window state.
                p.Call("pbPanelIcon_MouseDown", icon.pbPanelIcon, right);
                p.Call("pbPanelIcon_MouseUp", icon.pbPanelIcon, right);
                Assert.Equal(FormWindowState.Normal, p.Panel.WindowState);
                // What the restore does: the icon closes, and its timer no longer shows and hides it.
                p.Call("NewPanelForm_Resize", p.Panel, EventArgs.Empty);
                Assert.True(icon.IsDisposed);

                // After hiding, the tray's show item makes the panel visible again. The close item
                // disposes the panel.
                p.Panel.Hide();
                p.Item("miShowPanel").PerformClick();
                Assert.True(p.Panel.Visible);
                p.Item("miClose").PerformClick();
                Assert.True(p.Panel.IsDisposed);
            }
        }

        [Fact]
        public void NewerNewsStartsTheTimerAndOpeningItMarksItRead()
        {
            const string modified = "Sun, 13 Dec 2026 10:00:00 GMT";
            var listener = new HttpListener();
            // A random port in 20000–39999 lowers the chance of clashing with another listener;
            // the news URL is pointed at it.
            int port = new Random().Next(20000, 40000);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            listener.BeginGetContext(Serve, listener);
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DalleTia_Corp\KoryaV16\UpdateInfo").SetValue("NewsURL", "http://127.0.0.1:" + port + "/news.html");
            try
            {
                EngineScope.DeleteUserKey(PanelScope.PanelKey);
                // The stored read date is older than the Last-Modified the server sends, so the
                // panel sees the news as new and enables its news timer.
                Registry.CurrentUser.CreateSubKey(PanelScope.PanelKey + @"\News").SetValue("ReadDate", "Sat, 12 Dec 2026 10:00:00 GMT");
                using (new EngineScope(Pairs))
                using (var p = new PanelScope(false))
                {
                    var timer = p.Field<Timer>("newsTimer");
                    Assert.True(PanelScope.PumpUntil(() => timer.Enabled));
                    // Opening the news closes its form, stops the timer and stores the server's
                    // Last-Modified as the read date, after which CheckNewsUpdated is false.
                    PanelScope.WhenShown<DalleTiaNewsForm>(f => f.Close());
                    p.Item("LVNews").PerformClick();
                    Assert.False(timer.Enabled);
                    Assert.Equal(modified, Registry.CurrentUser.OpenSubKey(PanelScope.PanelKey + @"\News").GetValue("ReadDate"));
                    Assert.False((bool)p.Call("CheckNewsUpdated"));
                }
            }
            finally
            {
                listener.Close();
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\DalleTia_Corp\KoryaV16", false);
            }

            // Accepts one request and re-arms BeginGetContext before answering, so later requests
            // are also served. Every reply has the fixed Last-Modified and a small HTML body. Once
            // the listener is closed, the pending EndGetContext throws, and the empty catch
            // swallows that.
            void Serve(IAsyncResult result)
            {
                var server = (HttpListener)result.AsyncState;
                try
                {
                    HttpListenerContext context = server.EndGetContext(result);
                    server.BeginGetContext(Serve, server);
                    context.Response.Headers["Last-Modified"] = modified;
                    byte[] body = System.Text.Encoding.UTF8.GetBytes("<html>news</html>");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
                catch
                {
                }
            }
        }
    }
}
