using System;
using System.Linq;
using System.Windows.Forms;
using LVXHELPERLib;
using Panel.TranslatorAssistantLight;
using Xunit;

namespace DalleTia.Tests
{
    public class AppletTests
    {
        [Fact]
        public void LaunchOpensTheWindowOnItsThreadAndReusesIt()
        {
            using (new EngineScope("English to Japanese"))
            {
                var helper = new XlateHelperClass();
                var worker = TranslatorAssistantLightApplication.Worker;
                // The launch hands the text to the window on the applet thread, not on the caller's.
                System.Threading.Thread textThread = null;
                EventHandler watchText = (s, e) => PanelTests.Applet().SourceBox.TextChanged += (t, a) => textThread = System.Threading.Thread.CurrentThread;
                worker.OnAppletLoaded += watchText;
                // LaunchKoryaAppletEx searches the loaded assemblies, then the .dll files in the
                // base directory, for a type carrying this ProgId. It creates that type and
                // invokes its SetCommandParam with the command, text, pair and style.
                helper.LaunchKoryaAppletEx("K16TranslatorAssistantLight.Application", 1, "hello world", "English to Japanese", "General");
                worker.OnAppletLoaded -= watchText;
                Assert.True(worker.Alive);
                TranslationAssistantLightForm form = PanelTests.Applet();
                Assert.True(textThread != null && textThread != System.Threading.Thread.CurrentThread);
                // The expected pair is the source followed by its word-by-word translation, so
                // both words need glossary entries for this pair.
                Assert.Equal(new[] { "hello world", "こんにちは 世界" }, PanelTests.Shown(form));

                helper.LaunchKoryaAppletEx("K16TranslatorAssistantLight.Application", 1, "good book", "English to Japanese", "General");
                // Asserts that exactly one open form of this type is the first window, so the
                // second launch did not replace it.
                Assert.Single(Application.OpenForms.OfType<TranslationAssistantLightForm>(), f => f == form);
                Assert.Equal(new[] { "good book", "good book" }, PanelTests.Shown(form));

                // Close has to run on the form's own thread, hence Invoke. The loop then polls at
                // most 100 times, 50 ms apart, giving the worker up to about 5 seconds to end.
                form.Invoke(new Action(form.Close));
                for (int i = 0; i < 100 && worker.Alive; i++) System.Threading.Thread.Sleep(50);
                Assert.False(worker.Alive);

                // A loaded-event handler on the applet thread asks for the window; Quit comes from that thread.
                IntPtr hwnd = IntPtr.Zero;
                EventHandler loaded = (s, e) => hwnd = worker.Alive ? worker.GetHwnd() : IntPtr.Zero;
                worker.OnAppletLoaded += loaded;
                // Launching from a background thread lets Join(5000) bound the wait if the
                // handler's GetHwnd call blocks, and a hung thread then cannot keep the test
                // process alive.
                var launch = new System.Threading.Thread(() => helper.LaunchKoryaAppletEx("K16TranslatorAssistantLight.Application", 1, "hello", "English to Japanese", "General")) { IsBackground = true };
                launch.Start();
                Assert.True(launch.Join(5000));
                worker.OnAppletLoaded -= loaded;
                Assert.NotEqual(IntPtr.Zero, hwnd);
                form = PanelTests.Applet();
                // BeginInvoke posts Quit to the applet thread without waiting for it, so the call
                // comes from that thread as required.
                form.BeginInvoke(new Action(worker.Quit));
                for (int i = 0; i < 100 && worker.Alive; i++) System.Threading.Thread.Sleep(50);
                Assert.False(worker.Alive);
            }
        }

        [Fact]
        public void SetCommandParamTranslatesWithTheGivenPair()
        {
            using (new EngineScope("English to Japanese", "English to Chinese"))
            using (var form = new TranslationAssistantLightForm())
            {
                // "你好 there" is word-by-word output: "hello" has an entry for the Chinese pair,
                // while "there" has none and is kept as written.
                form.SetCommandParam(0, "hello there", "English to Chinese", "Business");
                Assert.Equal("hello there", form.SourceBox.Text);
                Assert.Equal("你好 there", form.TranslationBox.Text);
                // A null text must leave an empty translation, not the previous one.
                form.SetCommandParam(0, null, "English to Chinese", "Business");
                Assert.Equal("", form.TranslationBox.Text);
            }
        }
    }
}
