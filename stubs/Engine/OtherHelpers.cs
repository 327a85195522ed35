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
