// Stand-in for Sunisoft.IrisSkin.SkinEngine (IrisSkin2.dll), a renderer that draws a window and its
// controls with the look of a skin file (.ssk). This stand-in reads no skin file and draws
// nothing: the window keeps its plain WinForms look.
using System.Windows.Forms;

namespace Sunisoft.IrisSkin
{
    public class SkinEngine
    {
        /// <summary>Would skin the window owner with the skin file sskPath; here the window stays as it is.</summary>
        public SkinEngine(Control owner, string sskPath)
        {
        }

        /// <summary>Whether the common dialogs and message boxes would be skinned too.</summary>
        public bool SkinDialogs { get; set; }
    }
}
