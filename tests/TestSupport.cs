using System;
using System.IO;
using Xunit;

// Tests share the process-wide environment (engine data variable, console, registry).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalleTia.Tests
{
    /// <summary>Points the engine stand-in at generated data and captures what the launcher writes.</summary>
    public sealed class EngineScope : IDisposable
    {
        private readonly TextWriter fOut = Console.Out;
        private readonly StringWriter fCapture = new StringWriter();
        private readonly string fFile;

        /// <param name="pairs">"English to Japanese" style pairs, each with two styles; English, Japanese and Chinese are the languages.</param>
        public EngineScope(params string[] pairs)
        {
            fFile = Path.GetTempFileName();
            var rows = new System.Collections.Generic.List<string>();
            foreach (string lang in new[] { "English", "Japanese", "Chinese" })
                rows.Add("language\t" + lang + "\t" + lang + "UI\t" + lang + "Font");
            foreach (string pair in pairs)
            {
                rows.Add("pair\t" + pair);
                rows.Add("style\t" + pair + "\tGeneral\tGeneralUI");
                rows.Add("style\t" + pair + "\tBusiness\tBusinessUI");
            }
            rows.Add("word\tEnglish to Japanese\thello\tこんにちは");
            rows.Add("word\tEnglish to Japanese\tworld\t世界");
            rows.Add("word\tEnglish to Chinese\thello\t你好");
            File.WriteAllLines(fFile, rows);
            Environment.SetEnvironmentVariable("ENGINE_STANDIN_DATA", fFile);
            Console.SetOut(fCapture);
        }

        /// <summary>Deletes a test's registry key under HKEY_CURRENT_USER.</summary>
        public static void DeleteUserKey(string key)
        {
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(key, false);
        }

        public string Output => fCapture.ToString();

        public void Dispose()
        {
            Console.SetOut(fOut);
            Environment.SetEnvironmentVariable("ENGINE_STANDIN_DATA", null);
            File.Delete(fFile);
        }
    }
}
