/*
 * Contract for handing an applet a command code, text, language pair and style.
 */
namespace DalleTia.Interfaces
{
    public interface IKoryaAppletInterface
    {
        void SetCommandParam(int lCommand, string strCommand, string strLanguagePair, string strStyleName);
    }
}
