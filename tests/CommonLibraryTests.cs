/*
 * Exercises the engine-state object that the add-ins and the panel share, using an EngineScope
 * built from the listed installed pairs. Start wipes the per-test status subkey before loading it,
 * so each test begins from defaults, and it can optionally seed a pair and style. The tests follow
 * the call order the library expects: load the status, InitializeEngines, then InitializeStyles,
 * then select by index or save. That order decides which pair and style end up current. Later
 * tests check translation, the cancel-dialog flags, fonts and the launcher lines that the scope
 * records in its Output.
 */
using System;
using AddinCommonLibrary;
using Microsoft.Win32;
using Xunit;

namespace DalleTia.Tests
{
    public class CommonLibraryTests
    {
        /// <summary>
        /// Root of the saved engine status; each test appends Sub so the real add-in subkeys are
        /// never touched.
        /// </summary>
        private const string StatusKey = @"Software\DalleTia_Corp\KoryaV16\Addin2007\";
        private const string Sub = "UnitTest";

        /// <summary>
        /// Deleting the subkey first makes LoadEngineStatus find nothing and fall back to its
        /// defaults. When pair is given it is set after loading, so it replaces whatever was
        /// loaded; style defaults to empty.
        /// </summary>
        private static CommonLibrary Start(string pair = null, string style = "")
        {
            EngineScope.DeleteUserKey(StatusKey + Sub);
            var lib = new CommonLibrary();
            lib.LoadEngineStatus(Sub);
            if (pair != null)
            {
                lib.CurrentEnginePair = pair;
                lib.CurrentEngineStyle = style;
            }
            return lib;
        }

        [Fact]
        public void EngineStatusRoundTripsAndDefaults()
        {
            // With nothing saved, the defaults are "English to Japanese" with an empty style, and
            // source and target come from the two halves of the pair.
            using (new EngineScope("English to Japanese", "Japanese to English"))
            {
                var lib = Start();
                Assert.Equal("English to Japanese", lib.CurrentEnginePair);
                Assert.Equal("English", lib.CurrentEngineSource);
                Assert.Equal("Japanese", lib.CurrentEngineTarget);
                Assert.Equal("", lib.CurrentEngineStyle);

                // SetEnginePairIndex needs the pair list that InitializeEngines builds.
                // InitializeStyles must run after the pair changes, because that is what fills the
                // style back in.
                lib.InitializeEngines(false);
                lib.SetEnginePairIndex(1);
                lib.InitializeStyles();
                lib.SaveEngineStatus(Sub);

                // A fresh instance reads the status back, which proves SaveEngineStatus wrote pair
                // and style and that loading derives source and target again.
                var next = new CommonLibrary();
                next.LoadEngineStatus(Sub);
                Assert.Equal("Japanese to English", next.CurrentEnginePair);
                Assert.Equal("Japanese", next.CurrentEngineSource);
                Assert.Equal("English", next.CurrentEngineTarget);
                // The style was empty after the pair change; InitializeStyles picked the first
                // style of the new pair, "General", and that is the value that was saved.
                Assert.Equal("General", next.CurrentEngineStyle);
                // Checks the raw registry value, so the value name "EngineStyle" is part of the
                // stored format other components read.
                Assert.Equal("General", Registry.CurrentUser.OpenSubKey(StatusKey + Sub).GetValue("EngineStyle"));
                EngineScope.DeleteUserKey(StatusKey + Sub);
            }
        }

        [Fact]
        public void FixedEnglishJapaneseListAndTwoPairs()
        {
            using (new EngineScope("Japanese to English", "English to Chinese"))
            {
                var lib = Start();
                // With true the list is the fixed English/Japanese pair set, so the count is 2
                // whatever is installed. Index 0 is English→Japanese with its UI-name form.
                Assert.True(lib.InitializeEngines(true));
                Assert.Equal(2, lib.EnginePairCount);
                Assert.Equal("EnglishUI→JapaneseUI", lib.GetEnginePairName(0));
                Assert.Equal("JapaneseUI", lib.GetEngineTargetName(1));
                // The saved pair has no engine: the first installed pair of the list is taken.
                Assert.Equal("Japanese to English", lib.CurrentEnginePair);
                Assert.Equal("Japanese", lib.CurrentEngineSource);
                // Index 1 is selected because the chosen pair, Japanese to English, sits second in
                // the fixed list.
                Assert.Equal(1, lib.SelectedEnginePair);
            }
        }

        [Fact]
        public void MoreThanTwoPairsUseSourceAndTargetLists()
        {
            // Three installed pairs switch the library to separate source and target lists instead
            // of one pair list.
            using (new EngineScope("Japanese to English", "English to Chinese", "Chinese to Japanese"))
            {
                // The seeded "English to Japanese" is not among the installed pairs, so
                // InitializeEngines has to replace it.
                var lib = Start("English to Japanese", "Business");
                Assert.True(lib.InitializeEngines(false));
                Assert.Equal(3, lib.EnginePairCount);
                Assert.Equal(3, lib.EngineSourceCount);
                Assert.Equal("ChineseUI", lib.GetEngineTargetName(2));
                // English to English, Japanese are not installed; English to Chinese is.
                Assert.Equal("English to Chinese", lib.CurrentEnginePair);
                Assert.Equal("Chinese", lib.CurrentEngineTarget);
                // Index 2 in the target list is Chinese, the target of the fallback pair.
                Assert.Equal(2, lib.SelectedEngineTarget);

                // Changing only the source keeps the current target, so source index 2 (Chinese)
                // builds "Chinese to Chinese" even though no engine exists for it. The style is
                // cleared and EngineAvailable reports false.
                lib.SetEngineSourceIndex(2);
                Assert.Equal("Chinese to Chinese", lib.CurrentEnginePair);
                Assert.Equal("", lib.CurrentEngineStyle);
                Assert.False(lib.EngineAvailable);
                // Target index 1 (Japanese) then gives an installed pair again, and the engine
                // becomes available.
                lib.SetEngineTargetIndex(1);
                Assert.Equal("Chinese to Japanese", lib.CurrentEnginePair);
                Assert.True(lib.EngineAvailable);
            }
        }

        [Fact]
        public void OnePairIsForcedAndNoPairClearsEverything()
        {
            // A single installed pair is taken as current even though nothing was saved.
            using (new EngineScope("Japanese to English"))
            {
                var lib = Start();
                Assert.True(lib.InitializeEngines(false));
                Assert.Equal(1, lib.EnginePairCount);
                Assert.Equal("Japanese to English", lib.CurrentEnginePair);
                Assert.Equal("English", lib.CurrentEngineTarget);
            }
            // With no pair installed, initialization still reports success, but pair, source and
            // target are all empty and there are no styles to list.
            using (new EngineScope())
            {
                var lib = Start();
                Assert.True(lib.InitializeEngines(false));
                Assert.Equal(0, lib.EnginePairCount);
                Assert.Equal("", lib.CurrentEnginePair);
                Assert.Equal("", lib.CurrentEngineSource);
                Assert.True(lib.InitializeStyles());
                Assert.Equal(0, lib.EngineStyleCount);
            }
        }

        [Fact]
        public void StylesFollowThePair()
        {
            using (new EngineScope("English to Japanese", "Japanese to English"))
            {
                // "Business" is seeded for English to Japanese, so InitializeStyles keeps it and
                // selects index 1 of the two styles.
                var lib = Start("English to Japanese", "Business");
                lib.InitializeEngines(false);
                Assert.True(lib.InitializeStyles());
                Assert.Equal(2, lib.EngineStyleCount);
                Assert.Equal(1, lib.SelectedEngineStyle);
                Assert.Equal("GeneralUI", lib.GetEngineStyleName(0));

                // Switching the pair by index clears the style until InitializeStyles runs, which
                // then takes the first style of the new pair.
                lib.SetEnginePairIndex(1);
                Assert.Equal("", lib.CurrentEngineStyle);
                Assert.Equal("Japanese", lib.CurrentEngineSource);
                lib.InitializeStyles();
                Assert.Equal("General", lib.CurrentEngineStyle);
                lib.SetEngineStyleIndex(1);
                Assert.Equal("Business", lib.CurrentEngineStyle);

                // A pair set directly that has no engine yields an empty style list rather than an
                // error.
                lib.CurrentEnginePair = "English to English";
                lib.InitializeStyles();
                Assert.Equal(0, lib.EngineStyleCount);
            }
        }

        [Fact]
        public void SyncTranslateUsesThePairAndTheCancelFlag()
        {
            // The scope variable is kept because the cancel-dialog check reads its Output.
            using (var engine = new EngineScope("English to Japanese", "English to Chinese", "Japanese to English"))
            {
                var lib = Start("English to Chinese", "General");
                lib.InitializeEngines(false);
                // Only "hello" is translated into Chinese; the punctuation and "world" pass
                // through unchanged. This shows the translation follows the current pair.
                Assert.Equal("你好, world!", lib.SyncTranslate("hello, world!"));
                // After a translation IsTranslationOK is first false; it turns true only once
                // IsCancel has been queried and has reported no cancel. The three asserts must
                // stay in this order.
                Assert.False(lib.IsTranslationOK());
                Assert.False(lib.IsCancel());
                Assert.True(lib.IsTranslationOK());

                // The cancel dialog is opened with the pair's UI name. Once the pair is set to one
                // that has no engine, it cannot be shown.
                Assert.True(lib.ShowCancelDialog());
                Assert.Contains("CancelDialog\tEnglishUI→ChineseUI", engine.Output);
                Assert.True(lib.HideCancelDialog());
                lib.CurrentEnginePair = "Chinese to English";
                Assert.False(lib.ShowCancelDialog());

                lib.CurrentEnginePair = "English to Japanese";
                Assert.Equal("こんにちは 世界", lib.SyncTranslate("Hello world"));
                // Shared fonts come from the current pair, source language first, then target.
                Assert.True(lib.GetSharedFontName(out string src, out string dst));
                Assert.Equal("EnglishFont", src);
                Assert.Equal("JapaneseFont", dst);
                // The double-byte check is case-sensitive: "japanese" in lower case does not
                // match.
                Assert.True(lib.IsDoubleBytesLanguage("Korean"));
                Assert.False(lib.IsDoubleBytesLanguage("japanese"));
            }
        }

        [Fact]
        public void LaunchersPassProgIdCommandTextPairAndStyle()
        {
            // Each launcher call adds a line to engine.Output, tab-separated: the command, then
            // the text, then the pair and style where they are passed.
            using (var engine = new EngineScope("English to Japanese"))
            {
                var lib = Start("English to Japanese", "General");
                Assert.True(lib.LaunchTranslationAssistant("a"));
                Assert.True(lib.LaunchDictionaryViewer("b"));
                Assert.True(lib.LaunchSearchTranslation("c"));
                Assert.True(lib.LaunchAddinSpeech("d"));
                // Speech with empty text still returns true but writes no line, which is why seven
                // calls give six expected lines.
                Assert.True(lib.LaunchAddinSpeech(""));
                // The style manager ignores the empty text and is given only the pair and the
                // style.
                Assert.True(lib.LaunchStyleManager(""));
                Assert.True(lib.LaunchFontPrefsEditor());
                // Carriage returns and the trailing newline are stripped so the comparison works
                // line by line on any platform.
                string[] lines = engine.Output.Replace("\r", "").TrimEnd('\n').Split('\n');
                Assert.Equal(new[]
                {
                    "TranslationAssistant\ta\tEnglish to Japanese\tGeneral",
                    "Launch\tK16DictionaryBrowserLight.Application\t0\tb\tEnglish to Japanese\tGeneral",
                    "Launch\tK16SearchTranslator.Application\t0\tc\tEnglish to Japanese\tGeneral",
                    "Speech\td",
                    "TranslationStyleManager\tEnglish to Japanese\tGeneral",
                    "EditProductPreferences",
                }, lines);
            }
        }
    }
}
