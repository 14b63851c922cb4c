// Stand-in for DevComponents.DotNetBar.ButtonX (DotNetBar2): a plain WinForms Button. The
// program sets its colour table once; the stand-in keeps the value and draws a plain button.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Colour tables a ButtonX can take.</summary>
    public enum eButtonColor
    {
        OrangeWithBackground
    }

    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
    }
}
