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
        private static string[] Shown(Form form)
        {
            var light = (TranslationAssistantLightForm)form;
            return (string[])form.Invoke(new Func<string[]>(() => new[] { light.SourceBox.Text, light.TranslationBox.Text }));
        }

        [Fact]
        public void LaunchOpensTheWindowOnItsThreadAndReusesIt()
        {
            using (new EngineScope("English to Japanese"))
            {
                var helper = new XlateHelperClass();
                helper.LaunchKoryaAppletEx("K16TranslatorAssistantLight.Application", 1, "hello world", "English to Japanese", "General");
                var worker = TranslatorAssistantLightApplication.Worker;
                Assert.True(worker.Alive);
                var form = (Form)typeof(AppletWorker).GetField("fAppletForm", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(worker);
                Assert.Equal(new[] { "hello world", "こんにちは 世界" }, Shown(form));

                helper.LaunchKoryaAppletEx("K16TranslatorAssistantLight.Application", 1, "good book", "English to Japanese", "General");
                Assert.Single(Application.OpenForms.OfType<TranslationAssistantLightForm>(), f => f == form);
                Assert.Equal(new[] { "good book", "good book" }, Shown(form));

                form.Invoke(new Action(form.Close));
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
                form.SetCommandParam(0, "hello there", "English to Chinese", "Business");
                Assert.Equal("hello there", form.SourceBox.Text);
                Assert.Equal("你好 there", form.TranslationBox.Text);
                form.SetCommandParam(0, null, "English to Chinese", "Business");
                Assert.Equal("", form.TranslationBox.Text);
            }
        }
    }
}
