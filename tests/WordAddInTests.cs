/*
 * Tests that drive the add-in through a WordAddInHost, with an EngineScope supplying the language
 * data and capturing launcher output. Each test deletes the saved status key and clears the
 * add-in's static globals first, so a fresh add-in starts with nothing left from earlier tests.
 * The tests then check the ribbon XML, which controls are invalidated, and the paragraph text and
 * fonts after translating. They also cover launched tools, saved state and embedded resources.
 * Registry changes for optional components are always undone in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;
using WordHost;
using Xunit;

namespace DalleTia.Tests
{
    public class WordAddInTests
    {
        /// <summary>
        /// Registry key, under the current user, where the add-in saves its engine state on
        /// shutdown; the tests delete it so that selection indexes start from defaults.
        /// </summary>
        private const string StatusKey = @"Software\DalleTia_Corp\KoryaV16\Addin2007\Word 2010";

        /// <summary>Word loads the add-in once per process; each test is a new Word.</summary>
        private static WordAddInHost Start(int first, int count, params string[] paragraphs)
        {
            // Clears the static globals so that the new host builds its own add-in and ribbon
            // factory rather than reusing the previous test's instance.
            ResetGlobals();
            var host = new WordAddInHost(first, count, paragraphs);
            host.Start();
            return host;
        }

        private static void ResetGlobals()
        {
            // The globals type is not public, so it is found by name in the add-in's assembly and
            // its static fields are set to null through reflection.
            Type globals = typeof(k14Word2010AddIn.ThisAddIn).Assembly.GetType("k14Word2010AddIn.Globals");
            foreach (string field in new[] { "_ThisAddIn", "_factory", "_ThisRibbonCollection" })
            {
                globals.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }
        }

        /// <summary>Installs or removes the search translation and speech components.</summary>
        private static void RegisterSearchAndSpeech(bool installed)
        {
            foreach (string progId in new[] { "K16SearchTranslator.Application", "K16Agent.LVSpeech" })
            {
                // Deleting first (without throwing when the key is absent) makes both calls
                // repeatable.
                Registry.ClassesRoot.DeleteSubKeyTree(progId, false);
                // Writing a CLSID subkey with a fresh GUID is enough to make the ProgID look
                // registered.
                if (installed) Registry.ClassesRoot.CreateSubKey(progId + @"\CLSID").SetValue("", "{" + Guid.NewGuid() + "}");
            }
        }

        private static string Printed(WordAddInHost host)
        {
            var output = new StringWriter();
            host.Print(output);
            // Line endings are normalised so the expected strings can use plain \n.
            return output.ToString().Replace("\r\n", "\n");
        }

        [Fact]
        public void RibbonLayoutFollowsPairsAndRegisteredComponents()
        {
            EngineScope.DeleteUserKey(StatusKey);
            using (new EngineScope("English to Japanese", "Japanese to English"))
            {
                // With only two pairs and no optional components, the layout has the single pair
                // control and no source, target, search or speech controls.
                string xml = Start(0, 1, "hello").CustomUI.ToString();
                Assert.Contains("\"K16_Engie\"", xml);
                Assert.DoesNotContain("K16_Source", xml);
                Assert.DoesNotContain("K16_SearchTranslation", xml);
                Assert.DoesNotContain("K16_AddinSpeech", xml);
                Assert.NotNull(k14Word2010AddIn.Globals.Ribbons.Factory);
            }
            RegisterSearchAndSpeech(true);
            try
            {
                // A third pair and the registered components switch the layout to separate source
                // and target controls and add the search and speech buttons.
                using (new EngineScope("English to Japanese", "Japanese to English", "English to Chinese"))
                {
                    string xml = Start(0, 1, "hello").CustomUI.ToString();
                    Assert.Contains("K16_Source", xml);
                    Assert.Contains("K16_Target", xml);
                    Assert.Contains("K16_SearchTranslation", xml);
                    Assert.Contains("K16_AddinSpeech", xml);
                    // No ### marker may be left anywhere in the generated XML.
                    Assert.DoesNotContain("###", xml);
                }
            }
            finally
            {
                RegisterSearchAndSpeech(false);
            }
        }

        [Fact]
        public void SelectingPairSourceTargetAndStyleInvalidatesAsTheRibbonDoes()
        {
            EngineScope.DeleteUserKey(StatusKey);
            using (new EngineScope("English to Japanese", "Japanese to English", "English to Chinese"))
            {
                var host = Start(0, 1, "hello");
                host.Press("K16_Target", 2);
                Assert.Equal(new[] { "K16_SelectStyle" }, host.Invalidated);
                // The target control reports the index that was just pressed.
                Assert.Equal(2, host.Call("GetSelectedEngineTarget", (object)null));
                host.Press("K16_SelectStyle", 1);
                Assert.Equal(1, host.Call("GetSelectedEngineStyle", (object)null));
                host.Press("K16_Source", 1);
                // The expected list fixes both which controls are invalidated and the order they
                // are invalidated in.
                Assert.Equal(new[] { "K16_SelectStyle", "K16_SelectStyle", "K16_Translation1Overwrite", "K16_TranslationInsert", "K16_SendToTA", "K16_GetFromTA", "K16_DictionaryViewer", "K16_SearchTranslation", "K16_StyleManager" }, host.Invalidated);
                // After the source changes, zero styles and a disabled style control are expected.
                Assert.Equal(0, host.Call("GetEngineStyleCount", (object)null));
                Assert.False((bool)host.Call("GetEngineStyleEnabled", (object)null));
            }
        }

        [Fact]
        public void TranslateOverwriteAndInsertWorkOnTheSelectedParagraphs()
        {
            EngineScope.DeleteUserKey(StatusKey);
            using (new EngineScope("English to Japanese"))
            {
                // Selection starts at paragraph 1 and spans 2 paragraphs, so only "hello world"
                // and "world" are overwritten and get the target font, while the outer paragraphs
                // keep an empty font.
                var host = Start(1, 2, "hello", "hello world", "world", "hello");
                host.Press("K16_Translation1Overwrite");
                Assert.Equal("hello\t\nこんにちは 世界\tJapaneseFont\n世界\tJapaneseFont\nhello\t\n", Printed(host));

                // Inserting keeps each selected source paragraph, gives it the source font, and
                // adds its translation right after it in the target font.
                host = Start(0, 2, "hello world", "world", "hello");
                host.Press("K16_TranslationInsert");
                Assert.Equal("hello world\tEnglishFont\nこんにちは 世界\tJapaneseFont\nworld\tEnglishFont\n世界\tJapaneseFont\nhello\t\n", Printed(host));
            }
        }

        [Fact]
        public void NoDocumentOrAnEmptySelectionGivesTheMessage()
        {
            EngineScope.DeleteUserKey(StatusKey);
            using (new EngineScope("English to Japanese"))
            {
                // A null paragraph array means no document is open.
                var host = Start(0, 0, null);
                Assert.Equal("文書が開いていません", PanelScope.MessageOf(() => host.Press("K16_TranslationInsert")));
                // A count of zero gives an open document with an empty selection; the printout
                // then shows the text left unchanged.
                host = Start(1, 0, "hello", "world");
                Assert.Equal("何も選択されていません", PanelScope.MessageOf(() => host.Press("K16_Translation1Overwrite")));
                Assert.Equal("hello\t\nworld\t\n", Printed(host));
            }
        }

        [Fact]
        public void TranslationAssistantAndToolsGetTheSelection()
        {
            EngineScope.DeleteUserKey(StatusKey);
            RegisterSearchAndSpeech(true);
            try
            {
                using (var engine = new EngineScope("English to Japanese"))
                {
                    // The tab inside the first paragraph shows how each tool receives the text:
                    // the assistant gets a space and \n between paragraphs, while the launched
                    // tools and speech keep the tab and join paragraphs with \r.
                    var host = Start(0, 2, "hello\tworld", "good");
                    foreach (string button in new[] { "K16_SendToTA", "K16_DictionaryViewer", "K16_SearchTranslation", "K16_AddinSpeech", "K16_StyleManager", "K16_FontPrefsEditor" })
                    {
                        host.Press(button);
                    }
                    Assert.Equal(string.Join("\n", new[]
                    {
                        "TranslationAssistant\thello world\ngood\tEnglish to Japanese\tGeneral",
                        "Launch\tK16DictionaryBrowserLight.Application\t0\thello\tworld\rgood\tEnglish to Japanese\tGeneral",
                        "Launch\tK16SearchTranslator.Application\t0\thello\tworld\rgood\tEnglish to Japanese\tGeneral",
                        "Speech\thello\tworld\rgood",
                        "TranslationStyleManager\tEnglish to Japanese\tGeneral",
                        "EditProductPreferences",
                    }) + "\n", engine.Output);
                }
            }
            finally
            {
                RegisterSearchAndSpeech(false);
            }
        }

        [Fact]
        public void PastingFromTheTranslationAssistantInsertsWhatWasSentTranslated()
        {
            EngineScope.DeleteUserKey(StatusKey);
            using (var engine = new EngineScope("English to Japanese"))
            {
                ResetGlobals();
                // Main takes the pressed buttons as a comma-separated list, then a selection
                // argument, then the paragraphs.
                WordAddInHost.Main(new[] { "K16_SendToTA,K16_GetFromTA", "1-1", "hello world", "good" });
                // The captured output holds the assistant line first, followed by the printed
                // document; the pasted translation is appended to the selected text.
                Assert.Equal("TranslationAssistant\thello world\tEnglish to Japanese\tGeneral\nhello worldこんにちは 世界\t\ngood\t\n", engine.Output.Replace("\r\n", "\n"));
            }
        }

        [Fact]
        public void ShutdownSavesTheEngineStateUnderTheAddinsSubkey()
        {
            EngineScope.DeleteUserKey(StatusKey);
            using (new EngineScope("English to Japanese", "Japanese to English"))
            {
                var host = Start(0, 1, "hello");
                // Choosing pair index 1 ("Japanese to English") is what shutdown must save.
                host.Press("K16_Engie", 1);
                host.AddIn.OnShutdown();
                Assert.Equal("Japanese to English", Registry.CurrentUser.OpenSubKey(StatusKey).GetValue("EnginePair"));
                // A new add-in reads the saved pair back and selects the same index.
                Assert.Equal(1, Start(0, 1, "hello").Call("GetSelectedEnginePair", (object)null));
            }
            // Deletes the key again so the saved pair does not outlive this test.
            EngineScope.DeleteUserKey(StatusKey);
        }

        [Fact]
        public void EachRibbonImageIsInTheResources()
        {
            foreach (string name in new[] { "TransInsert", "TransOver", "SendToTA", "GetFromTA", "DictionaryViewer", "SearchTranslation", "AddinSpeech", "StyleManager", "FontPrefsEditor", "AddinHelp" })
            {
                // The resource properties are not public, so each one is read through reflection
                // and must return a bitmap.
                var property = typeof(k14Word2010AddIn.Properties.Resources).GetProperty(name, BindingFlags.NonPublic | BindingFlags.Static);
                Assert.IsType<System.Drawing.Bitmap>(property.GetValue(null));
            }
            // The embedded ribbon markup must contain the source control that the layout tests
            // expect.
            Assert.Contains("K16_Source", k14Word2010AddIn.Properties.Resources.WordEngine_ML);
        }
    }
}
