/*
 * Checks the launcher-facing helpers: ModuleInfo command methods, its installed-component checks,
 * the path lookups it reads from machine-level registry keys, and the stored dictionary lookup
 * mode. The command methods write launch lines that the engine scope records. The checks depend on
 * registry entries that each test creates and then deletes in finally blocks. One test runs a
 * small shell script in place of the scanner executable, to observe the arguments it is given.
 */
using System;
using System.IO;
using DalleTia.Interfaces;
using LVXHELPERLib;
using Microsoft.Win32;
using Xunit;

namespace DalleTia.Tests
{
    public class InterfacesTests
    {
        [Fact]
        public void AppletCommandsReachTheLauncher()
        {
            using (var engine = new EngineScope("English to Japanese"))
            {
                // Each command method emits a "Launch" line carrying the target component, a
                // numeric mode and its arguments.
                var info = new ModuleInfo(new XlateHelperClass());
                info.SmartBrowserTranslateMailCommand(5, 12, "English to Japanese", "General");
                info.StyleManagerCommand("Japanese to English", "Business");
                info.SpeechTextCommand("English", "read me");
                info.ExecLVToolsCOM(3, "English to Japanese", "General");
                string[] lines = engine.Output.Replace("\r", "").TrimEnd('\n').Split('\n');
                // Argument order differs per command. The style manager puts the style before the
                // pair, speech puts the language in the pair position, and the tools command sends
                // the mode number with empty text.
                Assert.Equal(new[]
                {
                    "Launch\tK16SmartBrowser.Application\t2\t5\t12\tEnglish to Japanese\tGeneral",
                    "Launch\tK16TranslationStyleManager.Application\t0\tBusiness\tJapanese to English\t",
                    "Launch\tK16Agent.LVSpeech\t13592\tread me\tEnglish\t",
                    "Launch\tK16ToolsCallCOM.LPToolsCOM\t3\t\tEnglish to Japanese\t",
                }, lines);
            }
        }

        [Fact]
        public void InstalledChecksReadTheProgIdRegistration()
        {
            var info = new ModuleInfo(null);
            // With the key removed, the installed check is false and no type is found for the
            // component.
            Registry.ClassesRoot.DeleteSubKeyTree("K16HotTrans.Application", false);
            Assert.False(info.IsInstalledHotTrans());
            Assert.Null(ModuleInfo.GetTypeFromProgID("K16HotTrans.Application"));
            // Registering only the CLSID default value is enough for both the check and the type
            // lookup, which returns that GUID.
            Registry.ClassesRoot.CreateSubKey(@"K16HotTrans.Application\CLSID").SetValue("", "{0D4B3B1C-3C43-4E0B-9B7B-2C7A4D4C1F10}");
            try
            {
                Assert.True(info.IsInstalledHotTrans());
                Assert.Equal(new Guid("0D4B3B1C-3C43-4E0B-9B7B-2C7A4D4C1F10"), ModuleInfo.GetTypeFromProgID("K16HotTrans.Application").GUID);
                // The check for the other component stays false, so each check reads its own
                // component's registration.
                Assert.False(info.IsInstalledSearchTrans());
            }
            finally
            {
                Registry.ClassesRoot.DeleteSubKeyTree("K16HotTrans.Application", false);
            }
        }

        [Fact]
        public void ReadirisAndQuickDicPaths()
        {
            var info = new ModuleInfo(null);
            const string iris = @"SOFTWARE\I.R.I.S.\Readiris";
            const string product = @"SOFTWARE\DalleTia_Corp\KoryaV16\ProductInfo";
            try
            {
                // The key path has no trailing backslash, and one is added before the executable
                // name.
                Registry.LocalMachine.CreateSubKey(iris + @"\9.0").SetValue("path", @"C:\Old");
                Assert.Equal(@"C:\Old\readiris.exe", info.GetReadirisPaht());
                // Once both version keys exist, the 15.0 one wins even though "9.0" sorts after
                // "15.0" as plain text. Its trailing backslash is not doubled.
                Registry.LocalMachine.CreateSubKey(iris + @"\15.0").SetValue("path", @"C:\New\");
                Assert.Equal(@"C:\New\readiris.exe", info.GetReadirisPaht());
                Assert.True(info.IsInstalledReadiris());

                // A file path with spaces reaches Readiris as one argument.
                string folder = Path.Combine(Path.GetTempPath(), "readiris");
                string args = Path.Combine(folder, "args.txt");
                Directory.CreateDirectory(folder);
                File.Delete(args);
                // The script writes each argument on its own line to a temporary file and then
                // renames it, so args appears only when complete.
                File.WriteAllText(Path.Combine(folder, "readiris.exe"), "#!/bin/sh\nfor a in \"$@\"; do echo \"$a\"; done > " + args + ".tmp && mv " + args + ".tmp " + args + "\n");
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(folder, "readiris.exe")).WaitForExit();
                Registry.LocalMachine.CreateSubKey(iris + @"\15.0").SetValue("path", folder);
                // The path contains spaces; the test expects one argument line, so the path must
                // be passed quoted as a single argument.
                info.Readiris("/tmp/My Documents/scan 1.png");
                // The launch does not wait for the process, so the test polls for up to 100 × 50
                // ms = 5 s.
                for (int i = 0; i < 100 && !File.Exists(args); i++) System.Threading.Thread.Sleep(50);
                Assert.Equal(new[] { "/tmp/My Documents/scan 1.png" }, File.ReadAllLines(args));
                Directory.Delete(folder, true);

                Registry.LocalMachine.CreateSubKey(product).SetValue("InstallFolder", @"C:\App");
                // The install folder with and without a trailing backslash gives the same DLL
                // path.
                Assert.Equal(@"C:\App\BinaryModules\EJSRCH32.DLL", info.IsInstalledQuickDic());
                Registry.LocalMachine.CreateSubKey(product).SetValue("InstallFolder", @"C:\App\");
                Assert.Equal(@"C:\App\BinaryModules\EJSRCH32.DLL", info.IsInstalledQuickDic());
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\I.R.I.S.", false);
                Registry.LocalMachine.DeleteSubKeyTree(product, false);
            }
        }

        [Fact]
        public void LookupTypeStoresEachMode()
        {
            const string key = @"Software\DalleTia_Corp\KoryaV16\DictionaryBrowserLight";
            EngineScope.DeleteUserKey(key);
            // With the key deleted, the lookup mode reads as LOOKUP_END_USER. The loop ends on
            // that same value, so the registry is left in its default state as well as deleted.
            Assert.Equal(LOOKUPMODETYPE.LOOKUP_END_USER, DictionaryBrowserLightHelper.LookupType);
            foreach (LOOKUPMODETYPE mode in new[] { LOOKUPMODETYPE.LOOKUP_SYSTEM_MODIFY, LOOKUPMODETYPE.LOOKUP_SYSTEM_DEFRAG, LOOKUPMODETYPE.LOOKUP_END_USER })
            {
                DictionaryBrowserLightHelper.LookupType = mode;
                Assert.Equal(mode, DictionaryBrowserLightHelper.LookupType);
            }
            EngineScope.DeleteUserKey(key);
        }
    }
}
