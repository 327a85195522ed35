// Stand-in for the translation engine's installed data (pairs, languages, styles, glossary).
// Reads the tab-separated file named by ENGINE_STANDIN_DATA, or engine-data.txt beside this assembly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace LVXHELPERLib
{
    public class EngineData
    {
        public const string DataVariable = "ENGINE_STANDIN_DATA";

        public readonly List<string> Languages = new List<string>();
        public readonly Dictionary<string, string> LanguageNames = new Dictionary<string, string>();
        public readonly Dictionary<string, string> Fonts = new Dictionary<string, string>();
        public readonly List<string> Pairs = new List<string>();
        public readonly Dictionary<string, List<string[]>> Styles = new Dictionary<string, List<string[]>>();
        public readonly Dictionary<string, Dictionary<string, string>> Words = new Dictionary<string, Dictionary<string, string>>();

        public static EngineData Load()
        {
            string path = Environment.GetEnvironmentVariable(DataVariable);
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(Path.GetDirectoryName(typeof(EngineData).Assembly.Location), "engine-data.txt");
            }
            var data = new EngineData();
            foreach (string line in File.ReadAllLines(path))
            {
                string[] f = line.Split('\t');
                if (line.StartsWith("#") || f.Length < 2) continue;
                switch (f[0])
                {
                    case "language":
                        data.Languages.Add(f[1]);
                        data.LanguageNames[f[1]] = f[2];
                        data.Fonts[f[1]] = f[3];
                        break;
                    case "pair":
                        data.Pairs.Add(f[1]);
                        break;
                    case "style":
                        data.StylesOf(f[1]).Add(new[] { f[2], f[3] });
                        break;
                    case "word":
                        if (!data.Words.ContainsKey(f[1])) data.Words[f[1]] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        data.Words[f[1]][f[2]] = f[3];
                        break;
                }
            }
            return data;
        }

        public List<string[]> StylesOf(string pair)
        {
            if (!Styles.ContainsKey(pair)) Styles[pair] = new List<string[]>();
            return Styles[pair];
        }

        public string LanguageName(string language)
        {
            return LanguageNames.TryGetValue(language ?? "", out string name) ? name : language;
        }

        /// <summary>Word by word from the pair's glossary; unknown words stay as they are.</summary>
        public string Translate(string pair, string text)
        {
            Dictionary<string, string> words;
            if (text == null || !Words.TryGetValue(pair ?? "", out words)) return text;
            return Regex.Replace(text, @"[\p{L}\p{N}']+", m => words.TryGetValue(m.Value, out string t) ? t : m.Value);
        }

        /// <summary>The glossary words of the pair that occur in the text, in text order.</summary>
        public List<KeyValuePair<string, string>> Lookup(string pair, string text)
        {
            Dictionary<string, string> words;
            var found = new List<KeyValuePair<string, string>>();
            if (text == null || !Words.TryGetValue(pair ?? "", out words)) return found;
            foreach (Match m in Regex.Matches(text, @"[\p{L}\p{N}']+"))
            {
                if (words.TryGetValue(m.Value, out string t)) found.Add(new KeyValuePair<string, string>(m.Value, t));
            }
            return found;
        }
    }
}
