/*
 * Drives the spreadsheet add-in through ExcelAddInHost, which loads it against a given selection
 * and cells and exposes its ribbon XML, its callbacks, its pressed buttons and its invalidated
 * control ids. Each test clears the add-in's saved status key and starts a fresh host. Ribbon
 * callbacks read the shared engine state, and button presses change it. Translation results and
 * font runs are checked through the host's cell printout, and tool launches through the engine
 * scope's Output. Shutdown is checked to persist the pair and style that the next start restores.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using ExcelHost;
using Microsoft.Win32;
using Xunit;

namespace DalleTia.Tests
{
    public class ExcelAddInTests
    {
        /// <summary>
        /// Status subkey of the add-in; deleting it between tests keeps a saved pair from leaking
        /// into the next test.
        /// </summary>
        private const string StatusKey = @"Software\DalleTia_Corp\KoryaV16\Addin2007\Excel 2007";

        /// <summary>Excel loads the add-in once per process; each test is a new Excel.</summary>
        private static ExcelAddInHost Start(string selection, params string[] cells)
        {
            // The add-in's Globals keeps its instance in a private static field. Nulling it by
            // reflection lets a second Start in the same process load the add-in again instead of
            // reusing the old one.
            typeof(Excel2007AddIn.ThisAddIn).Assembly.GetType("Excel2007AddIn.Globals").GetField("_ThisAddIn", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            var host = new ExcelAddInHost(selection, cells);
            host.Start();
            return host;
        }

        private static string Printed(ExcelAddInHost host)
        {
            // The host writes one line per cell as address, text and font details; carriage
            // returns are removed so the expected strings can use bare newlines.
            var output = new StringWriter();
            host.Print(output);
            return output.ToString().Replace("\r", "");
        }

        [Fact]
        public void RibbonLayoutFollowsThePairCountAfterLoadingTheSettings()
        {
            EngineScope.DeleteUserKey(StatusKey);
            // Seeds the saved pair before the host starts, so the ribbon has to reflect the loaded
            // setting.
            Registry.CurrentUser.CreateSubKey(StatusKey).SetValue("EnginePair", "Japanese to English");
            using (new EngineScope("English to Japanese", "Japanese to English"))
            {
                var host = Start("A1");
                // With two pairs the ribbon has a single pair dropdown, K16_Engie, and no source
                // control.
                Assert.NotNull(host.CustomUI.Descendants().SingleOrDefault(e => (string)e.Attribute("id") == "K16_Engie"));
                Assert.DoesNotContain("K16_Source", host.CustomUI.ToString());
                // The saved Japanese to English is index 1 of the two pairs. The label callback
                // gives that item its UI name.
                Assert.Equal(1, host.Call("GetSelectedEnginePair", (object)null));
                Assert.Equal("JapaneseUI→EnglishUI", host.Call("GetSelectEngineItemLabel", null, 1));
            }
            using (new EngineScope("English to Japanese", "Japanese to English", "English to Chinese"))
            {
                var host = Start("A1");
                // With three pairs the ribbon switches to separate source and target dropdowns,
                // and the pair dropdown's id is absent.
                Assert.Contains("K16_Source", host.CustomUI.ToString());
                Assert.Contains("K16_Target", host.CustomUI.ToString());
                Assert.DoesNotContain("\"K16_Engie\"", host.CustomUI.ToString());
            }
            EngineScope.DeleteUserKey(StatusKey);
        }

        [Fact]
        public void ChoosingPairSourceTargetAndStyleChangesTheEngineState()
        {
            EngineScope.DeleteUserKey(StatusKey);
            using (new EngineScope("English to Japanese", "Japanese to English"))
            {
                var host = Start("A1");
                // Choosing pair index 1 repaints only the style dropdown, because the style list
                // depends on the pair.
                host.Press("K16_Engie", 1);
                Assert.Equal(new[] { "K16_SelectStyle" }, host.Invalidated);
                Assert.Equal(2, host.Call("GetEngineStyleCount", (object)null));
                host.Press("K16_SelectStyle", 1);
                Assert.Equal(1, host.Call("GetSelectedEngineStyle", (object)null));
                // Picking a style repaints exactly one control.
                Assert.Single(host.Invalidated);
            }
            using (var engine = new EngineScope("English to Japanese", "Japanese to English", "English to Chinese"))
            {
                var host = Start("A1", "A1=hello");
                // Source index 2 gives a pair with no engine, so the style dropdown and the six
                // tool and translation buttons are all invalidated and report disabled.
                host.Press("K16_Source", 2);
                Assert.Equal(new[] { "K16_SelectStyle", "K16_Translation1Overwrite", "K16_TranslationInsert", "K16_SendToTA", "K16_DictionaryViewer", "K16_SearchTranslation", "K16_StyleManager" }, host.Invalidated);
                Assert.False((bool)host.Call("GetButtonEnabled", (object)null));
                host.Invalidated.Clear();
                host.Press("K16_Source", 0);
                host.Press("K16_Target", 2);
                // The two presses together add eight invalidations, which brings the pair back to
                // English to Chinese.
                Assert.Equal(7 + 1, host.Invalidated.Count);
                host.Press("K16_SendToTA");
                // The assistant receives the selected cell's text and the new pair, with an empty
                // style because the style was cleared by the source change.
                Assert.Contains("TranslationAssistant\thello\tEnglish to Chinese\t", engine.Output);
            }
        }

        [Fact]
        public void OverwriteTranslatesTheSelectionInsideTheUsedRange()
        {
            EngineScope.DeleteUserKey(StatusKey);
            using (new EngineScope("English to Japanese"))
            {
                // The selection A1:C9 leaves out D1. B1 holds a number, and the other cells hold
                // English text.
                var host = Start("A1:C9", "A1=hello world", "B1=12", "B2=world", "D1=hello");
                host.Press("K16_Translation1Overwrite");
                // Translated cells and the numeric B1 get the target font, and B1 keeps its text.
                // D1 lies outside the selection and is left as it was, with no font.
                Assert.Equal("A1\tこんにちは 世界\tJapaneseFont\nB1\t12\tJapaneseFont\nD1\thello\t\nB2\t世界\tJapaneseFont\n", Printed(host));
            }
        }

        [Fact]
        public void InsertPutsSourceAndTranslationWithTheirFonts()
        {
            EngineScope.DeleteUserKey(StatusKey);
            using (new EngineScope("English to Japanese"))
            {
                var host = Start("A1", "A1=hello world");
                host.Press("K16_TranslationInsert");
                // The cell becomes source, a line break and then the translation. The font runs
                // are 1-based: 1+11 covers "hello world" (11 characters), position 12 is the line
                // break, and 13+8 covers the 8-character translation.
                Assert.Equal("A1\thello world\\nこんにちは 世界\t [1+11 EnglishFont] [13+8 JapaneseFont]\n", Printed(host));
            }
        }

        [Fact]
        public void NoBookEmptyOrSeveralAreasGiveTheirMessageAndChangeNothing()
        {
            EngineScope.DeleteUserKey(StatusKey);
            using (new EngineScope("English to Japanese"))
            {
                // With a null selection no workbook is open, and the add-in shows a message box
                // instead of translating. MessageOf closes the box and returns its text.
                var host = Start(null);
                Assert.Equal("ブックが開いていません", PanelScope.MessageOf(() => host.Press("K16_Translation1Overwrite")));

                // The selection covers only empty cells, so there is nothing to translate.
                host = Start("C3:D4", "A1=hello");
                Assert.Equal("選択範囲内に翻訳対象がありません", PanelScope.MessageOf(() => host.Press("K16_TranslationInsert")));
                // A selection of two separate areas is refused. The printout shows both cells
                // unchanged and with no font.
                host = Start("A1,B2", "A1=hello", "B2=world");
                Assert.Equal("選択範囲が複数存在しています", PanelScope.MessageOf(() => host.Press("K16_Translation1Overwrite")));
                Assert.Equal("A1\thello\t\nB2\tworld\t\n", Printed(host));
            }
        }

        [Fact]
        public void ToolButtonsReachTheirLauncherWithTheSelection()
        {
            EngineScope.DeleteUserKey(StatusKey);
            using (var engine = new EngineScope("English to Japanese"))
            {
                var host = Start("B1", "B1=hello");
                // Each tool button passes the selected cell's text together with the current pair
                // and style. The style manager, though, takes only pair and style.
                foreach (string button in new[] { "K16_SendToTA", "K16_DictionaryViewer", "K16_SearchTranslation", "K16_AddinSpeech", "K16_StyleManager" })
                {
                    host.Press(button);
                }
                Assert.Equal(new[]
                {
                    "TranslationAssistant\thello\tEnglish to Japanese\tGeneral",
                    "Launch\tK16DictionaryBrowserLight.Application\t0\thello\tEnglish to Japanese\tGeneral",
                    "Launch\tK16SearchTranslator.Application\t0\thello\tEnglish to Japanese\tGeneral",
                    "Speech\thello",
                    "TranslationStyleManager\tEnglish to Japanese\tGeneral",
                }, engine.Output.Replace("\r", "").TrimEnd('\n').Split('\n'));

                // The viewer button starts the light assistant applet worker in this process. The
                // test quits it so it does not carry over into later tests.
                host.Press("K16_TranslationViewer");
                var applet = global::Panel.TranslatorAssistantLight.TranslatorAssistantLightApplication.Worker;
                Assert.True(applet.Alive);
                applet.Quit();
            }
        }

        [Fact]
        public void ANumberCellIsSentAsItsText()
        {
            EngineScope.DeleteUserKey(StatusKey);
            using (var engine = new EngineScope("English to Japanese"))
            {
                // A1 holds the number 12, B1 and B2 hold text, and A2 is empty.
                var host = Start("A1:B2", "A1=12", "B1=good morning", "B2=hello");
                host.Press("K16_DictionaryViewer");
                host.Press("K16_AddinSpeech");
                Start("A1", "A1=7").Press("K16_AddinSpeech");
                // The dictionary viewer gets only the first cell's text, "12", while speech gets
                // every cell with the line breaks shown. A lone number cell is sent as its text
                // "7".
                Assert.Equal("Launch\tK16DictionaryBrowserLight.Application\t0\t12\tEnglish to Japanese\tGeneral\n"
                    + "Speech\t12\n\ngood morning\n\nhello\n\n\nSpeech\t7\n", engine.Output.Replace("\r", ""));
            }
        }

        [Fact]
        public void ShutdownSavesTheEngineStateForTheNextStart()
        {
            EngineScope.DeleteUserKey(StatusKey);
            using (new EngineScope("English to Japanese", "Japanese to English"))
            {
                var host = Start("A1");
                host.Press("K16_Engie", 1);
                host.Press("K16_SelectStyle", 1);
                // OnShutdown writes the current pair and style to the status key; the next Start
                // reads them back as index 1 for both.
                host.AddIn.OnShutdown();
                Assert.Equal("Japanese to English", Registry.CurrentUser.OpenSubKey(StatusKey).GetValue("EnginePair"));

                host = Start("A1");
                Assert.Equal(1, host.Call("GetSelectedEnginePair", (object)null));
                Assert.Equal(1, host.Call("GetSelectedEngineStyle", (object)null));
            }
            EngineScope.DeleteUserKey(StatusKey);
        }
    }
}
