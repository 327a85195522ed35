/*
 * Keeps the panel to one instance. At start it looks for another running process from the same
 * executable. If one exists, the first argument is sent to it over a pipe, or, with no arguments,
 * its main window is brought forward, and this process exits. Otherwise it runs the panel form and
 * signals the pipe close event when the application exits.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DalleTia.Panel
{
	/// <summary>
	/// Description of Program.
	/// </summary>
	static class Program
	{
        internal const string MUTEX = "K16TransPanel";
        

        #region Native Method Call
        /// <summary>
        /// Win32 ShowWindow code that restores a minimized window.
        /// </summary>
        private const int SW_RESTORE = 9;
         
		[DllImport("user32.dll")]
		private static extern bool SetForegroundWindow( IntPtr hWnd );
		[DllImport("user32.dll")]
		private static extern bool ShowWindowAsync( IntPtr hWnd, int nCmdShow );
        [DllImport("user32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);
      #endregion

        private static EventHandler cmdLineHandler;
        

        /// <summary>
		/// Entry point
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
            Process anotherProc = Program.GetPreviousProcess();
            if (anotherProc != null)
            {
                // Process Command Line
                if (args.Length > 0)
                {
                    // Only args[0] is forwarded and any further arguments are dropped.
                    Program.ProcessCommandLine(args);
                }
                // WakeUp previous process
                else
                {
                    Program.WakeupWindow(anotherProc.MainWindowHandle);
                }
                // The second instance ends here without creating a form.
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs once the message loop started below has ended.
            Application.ApplicationExit += (obj, evt) =>
            {
                PipeCommunications.SignalCloseEvent();
            };
            Application.Run(new NewPanelForm());
		}

        /// <summary>
        /// Get another this running process
        /// </summary>
        /// <returns></returns>
        public static Process GetPreviousProcess()
        {
            Process thisProc = Process.GetCurrentProcess();
            Process[] procs = GetProcessesByName(thisProc.ProcessName);
            foreach (Process proc in procs)
            {
                // Matching the full executable path, case-insensitively, means a program with the
                // same name from another folder does not count as a running instance.
                if( proc.Id != thisProc.Id &&
                    String.Compare(proc.MainModule.FileName, thisProc.MainModule.FileName, true) == 0 )
                    return proc;
            }
            return null;
        }

        /// <summary>
        /// Under Mono another Mono process is named after the runtime, so there the program is
        /// found by its command line.
        /// </summary>
        private static Process[] GetProcessesByName(string name)
        {
            // The Mono runtime is detected by whether its runtime type can be loaded.
            if (Type.GetType("Mono.Runtime") == null)
                return Process.GetProcessesByName(name);
            return Array.FindAll(Process.GetProcesses(), proc =>
            {
                try
                {
                    // cmdline holds the arguments separated by NUL characters, so "a\0b/c.exe\0"
                    // splits into "a", "b/c.exe" and "".
                    string[] cmdline = System.IO.File.ReadAllText("/proc/" + proc.Id + "/cmdline").Split('\0');
                    return Array.Exists(cmdline, arg => System.IO.Path.GetFileNameWithoutExtension(arg) == name);
                }
                catch
                {
                    // Processes whose cmdline cannot be read, for example because they have
                    // already exited, are left out.
                    return false;
                }
            });
        }

        internal static void ProcessCommandLine(String[] args)
        {
            string cmd = args[0];
            PipeCommunications pipeClient = new PipeCommunications();
            pipeClient.SendCommandToServer(cmd);
        }

        public static void WakeupWindow(IntPtr hWnd)
        {
            // A minimized window is restored first so that it is visible once it is brought to the
            // foreground.
            if (IsIconic(hWnd))
            {
                ShowWindowAsync(hWnd, SW_RESTORE);
            }
            SetForegroundWindow(hWnd);
        }

    }
}
