// Stand-in for the engine's COM helpers (LVXHELPERLib: XlateHelper, VBAHelper, LOOKUPMODETYPE).
// Not the engine: it answers from EngineData and translates word by word from its glossary.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace LVXHELPERLib
{
    public enum LOOKUPMODETYPE
    {
        LOOKUP_END_USER = 0,
        LOOKUP_SYSTEM_MODIFY = 1,
        LOOKUP_SYSTEM_DEFRAG = 2,
    }

    public class XlateHelperClass : IXlateHelper
    {
        private readonly EngineData fData = EngineData.Load();
        private string fPair = "";
        private string fStyle = "";

        public void SetEnginePair(string bstrPair) { fPair = bstrPair; }

        public void SetEnginePairAndPrefs(string bstrPair, string bstrPrefs)
        {
            fPair = bstrPair;
            fStyle = bstrPrefs;
        }

        public string SyncTranslate(string bstrSrc) { return fData.Translate(fPair, bstrSrc); }

        public string SyncTranslateForWord(string bstrSrc) { return SyncTranslate(bstrSrc); }

        public void EditCommonPreferences() { Console.WriteLine("EditCommonPreferences"); }

        public void EditProductPreferences() { Console.WriteLine("EditProductPreferences"); }

        public int IsEngineAvailable(string bstrPair) { return fData.Pairs.Contains(bstrPair) ? 1 : 0; }

        public string GetEngineName(string bstrPair) { return GetUILanguagePair(bstrPair, UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_FALSE); }

        public string GetUILanguageName(string language, UILANGUAGETYPE type, UILANGUAGESHORTCUT shortcut)
        {
            return fData.LanguageName(language);
        }

        /// <summary>"English to Japanese" gives "英語→日本語".</summary>
        public string GetUILanguagePair(string pair, UILANGUAGESHORTCUT shortcut)
        {
            string[] parts = (pair ?? "").Split(new[] { " to " }, StringSplitOptions.None);
            return parts.Length == 2 ? fData.LanguageName(parts[0]) + "→" + fData.LanguageName(parts[1]) : pair;
        }

        public object GetPrefsNames(string pair)
        {
            return fData.StylesOf(pair).Select(s => s[0]).ToArray();
        }

        public object GetUIPrefsNames2(string pair, object names)
        {
            return ((Array)names).Cast<string>().Select(n => fData.StylesOf(pair).Where(s => s[0] == n).Select(s => s[1]).FirstOrDefault() ?? n).ToArray();
        }

        public void GetDefaultFontName(string pair, out string srcFont, out string dstFont)
        {
            string[] parts = pair.Split(new[] { " to " }, StringSplitOptions.None);
            srcFont = fData.Fonts[parts[0]];
            dstFont = fData.Fonts[parts[1]];
        }

        /// <summary>The first glossary word found in the text; returns its count of matches.</summary>
        public int LookupTouchWord(string pair, string style, string text, out string word)
        {
            var found = fData.Lookup(pair, text);
            word = found.Count > 0 ? found[0].Key : "";
            return found.Count;
        }

        public void ShowTranslationStyleManager(int command, int flags, string pair, string style)
        {
            Console.WriteLine("TranslationStyleManager\t" + pair + "\t" + style);
        }

        public void LaunchKoryaApplet(string progID, int command, string text, string pair)
        {
            LaunchKoryaAppletEx(progID, command, text, pair, null);
        }

        /// <summary>
        /// Activates, as COM would, the class carrying this ProgId (loaded assemblies first, then the
        /// .dll files beside the program) and hands it the command; other ProgIDs are written out.
        /// </summary>
        public void LaunchKoryaAppletEx(string progID, int command, string text, string pair, string style)
        {
            Type applet = FindProgId(progID);
            if (applet == null)
            {
                Console.WriteLine("Launch\t" + progID + "\t" + command + "\t" + text + "\t" + pair + "\t" + style);
                return;
            }
            object instance = Activator.CreateInstance(applet);
            applet.InvokeMember("SetCommandParam", BindingFlags.InvokeMethod, null, instance, new object[] { command, text, pair, style });
        }

        private static Type FindProgId(string progID)
        {
            Func<Assembly, Type> find = asm =>
            {
                try
                {
                    return asm.GetTypes().FirstOrDefault(t => t.GetCustomAttributes(typeof(ProgIdAttribute), false).Cast<ProgIdAttribute>().Any(p => p.Value == progID));
                }
                catch
                {
                    return null;
                }
            };
            Type found = AppDomain.CurrentDomain.GetAssemblies().Select(find).FirstOrDefault(t => t != null);
            foreach (string dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                if (found != null) break;
                try
                {
                    found = find(Assembly.LoadFrom(dll));
                }
                catch
                {
                }
            }
            return found;
        }
    }

    /// <summary>COM's "new XlateHelper()" creates the XlateHelperClass coclass.</summary>
    public class XlateHelper : XlateHelperClass
    {
    }

    /// <summary>The cancel dialog of a long translation; bCancel is nonzero once the user cancels.</summary>
    public class VBAHelper
    {
        public int bCancel { get; set; }

        public void ShowCancelDialog(string title) { Console.WriteLine("CancelDialog\t" + title); }

        public void HideCancelDialog() { }
    }
}
