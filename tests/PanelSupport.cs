using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DalleTia.Panel;
using Microsoft.Win32;

namespace DalleTia.Tests
{
    /// <summary>Starts the panel as Program does (shown, Load run) and closes it as the application exit does.</summary>
    public sealed class PanelScope : IDisposable
    {
        public const string PanelKey = @"Software\DalleTia_Corp\KoryaV16\Panel";
        public readonly NewPanelForm Panel;

        /// <param name="fresh">false keeps what the previous panel saved.</param>
        public PanelScope(bool fresh = true)
        {
            if (fresh)
            {
                EngineScope.DeleteUserKey(PanelKey);
                Registry.CurrentUser.CreateSubKey(PanelKey + @"\Env").SetValue("CheckNews", 0);
            }
            Panel = new NewPanelForm();
            Panel.Show();
            Pump(200);
        }

        public T Field<T>(string name)
        {
            return (T)typeof(NewPanelForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Panel);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(NewPanelForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Panel, args);
        }

        public ToolStripItem Item(string name)
        {
            return Field<ToolStripItem>(name);
        }

        public static void Pump(int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Pumps messages until the condition holds (or five seconds pass).</summary>
        public static bool PumpUntil(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>Acts on the next modal window of type T once it is open, as a user would.</summary>
        public static void WhenShown<T>(Action<T> act, string typeName = null) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (typeName == null || f.GetType().Name == typeName));
                if (form == null) return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>Answers the next message box and returns its text, once the action has shown it.</summary>
        public static string MessageOf(Action action)
        {
            string text = null;
            WhenShown<Form>(box =>
            {
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            }, "MessageBoxForm");
            action();
            return text;
        }

        public static T Control<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Sets the X11 PRIMARY selection, the text "selected in the front window"; with "clipboard", copies it as another program does.</summary>
        public static void Select(string text, string selection = "primary")
        {
            var xclip = Process.Start(new ProcessStartInfo("xclip", "-i -selection " + selection) { UseShellExecute = false, RedirectStandardInput = true });
            xclip.StandardInput.Write(text);
            xclip.StandardInput.Close();
            xclip.WaitForExit(5000);
        }

        /// <summary>Holds or releases a key on the X keyboard.</summary>
        public static void Key(string action, string key)
        {
            Process.Start(new ProcessStartInfo("xdotool", action + " " + key) { UseShellExecute = false }).WaitForExit(5000);
        }

        public void Dispose()
        {
            Panel.Close();
            PipeCommunications.SignalCloseEvent();
            Pump(300);
        }
    }
}
