// Stand-in for the selection sniffer (SELECTIONSNIFFERLib) and the touch text reader
// (LOGICALTECHTOUCHLIBLib): both read the text selected in the front window, which on X11 is the
// PRIMARY selection (read with xclip).
using System;
using System.Diagnostics;

namespace SELECTIONSNIFFERLib
{
    public interface ISelectionSniffer
    {
        string GetFrontmostWindowSelection();
    }

    public class SelectionSniffer : ISelectionSniffer
    {
        /// <summary>The PRIMARY selection, or "" when nothing is selected.</summary>
        public string GetFrontmostWindowSelection()
        {
            try
            {
                var info = new ProcessStartInfo("xclip", "-o -selection primary")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                };
                using (Process xclip = Process.Start(info))
                {
                    string text = xclip.StandardOutput.ReadToEnd();
                    xclip.WaitForExit();
                    return xclip.ExitCode == 0 ? text : "";
                }
            }
            catch
            {
                return "";
            }
        }
    }

    public class SelectionSnifferClass : SelectionSniffer
    {
    }
}

namespace LOGICALTECHTOUCHLIBLib
{
    public class LogicalTechTouchLibClass
    {
        private readonly SELECTIONSNIFFERLib.SelectionSniffer fSource = new SELECTIONSNIFFERLib.SelectionSniffer();

        public void Initialize()
        {
        }

        /// <summary>The text under the point: the selected text, in a one-pixel rectangle at the point.</summary>
        public void GetText(string curPair, string curStyle, int x, int y, out int rx, out int ry, out int rw, out int rh,
            out string pair, out string style, out string text)
        {
            rx = x;
            ry = y;
            rw = 1;
            rh = 1;
            pair = curPair;
            style = curStyle;
            text = fSource.GetFrontmostWindowSelection();
        }
    }
}
