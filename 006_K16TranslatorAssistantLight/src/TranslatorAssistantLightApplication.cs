using System.Runtime.InteropServices;
using DalleTia.Interfaces;

namespace Panel.TranslatorAssistantLight
{
    /// <summary>
    /// The applet's registered class: each launch goes to the one window that AppletWorker runs on
    /// its own thread, started on the first launch and again after it was closed.
    /// </summary>
    [ComVisible(true)]
    [Guid("7E1D5C2A-4B3F-4C8E-9A61-2F0B8D4E6C13")]
    [ProgId("K16TranslatorAssistantLight.Application")]
    public class TranslatorAssistantLightApplication : IKoryaAppletInterface
    {
        internal static readonly AppletWorker Worker = new AppletWorker();

        public void SetCommandParam(int lCommand, string strCommand, string strLanguagePair, string strStyleName)
        {
            if (!Worker.Alive)
            {
                Worker.Start();
            }
            Worker.SetParam(lCommand, strCommand, strLanguagePair, strStyleName);
        }
    }
}
