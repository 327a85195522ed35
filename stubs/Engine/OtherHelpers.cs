// Stand-ins for the engine's other COM helpers: FILTERLANGUAGESLib (installed pairs and languages),
// TAROHELPERLib (the speech device: writes one line) and DBLHELPERLib (dictionary lookup from the
// engine stand-in's glossary).
using System;
using LVXHELPERLib;

namespace FILTERLANGUAGESLib
{
    public class FilterLanguagePairClass
    {
        private readonly EngineData fData = EngineData.Load();

        public object GetFilteringLanguagePairs() { return fData.Pairs.ToArray(); }

        public object GetFilteringLanguages() { return fData.Languages.ToArray(); }
    }

    public class FilterLanguagePair : FilterLanguagePairClass
    {
    }
}

namespace TAROHELPERLib
{
    public class HelperCom
    {
        public void LVSpeechWithSelectLanguage(string text) { Console.WriteLine("Speech\t" + text); }
    }
}

namespace DBLHELPERLib
{
    /// <summary>Dictionary lookup: the glossary entries of the pair found in the text.</summary>
    public class DictionaryLookupHelperClass
    {
        private readonly EngineData fData = EngineData.Load();

        /// <summary>One "word\ttranslation" entry per word found; the system modes also list the pair.</summary>
        public object LookupWord(string pair, string text, LOOKUPMODETYPE mode)
        {
            var entries = new System.Collections.Generic.List<string>();
            foreach (var entry in fData.Lookup(pair, text))
            {
                entries.Add(entry.Key + "\t" + entry.Value + (mode == LOOKUPMODETYPE.LOOKUP_END_USER ? "" : "\t" + pair));
            }
            return entries.ToArray();
        }
    }
}

namespace TranslatorAssistantLib
{
    /// <summary>
    /// The Translation Assistant application, activated by its ProgID: it keeps the text last sent
    /// to it and the engine's translation of it (one application per machine, so the state is shared).
    /// </summary>
    [System.Runtime.InteropServices.ProgId("K16TranslationAssistant.Application")]
    public class TranslationAssistantApplicationClass
    {
        private static string s_target = "";

        public void SetCommandParam(int command, string text, string pair, string style)
        {
            Console.WriteLine("TranslationAssistant\t" + text + "\t" + pair + "\t" + style);
            var engine = new XlateHelperClass();
            engine.SetEnginePairAndPrefs(pair, style);
            s_target = string.IsNullOrEmpty(text) ? "" : engine.SyncTranslate(text);
        }

        /// <summary>The current translation in the assistant's target pane.</summary>
        public string GetTargetText()
        {
            return s_target;
        }
    }
}
