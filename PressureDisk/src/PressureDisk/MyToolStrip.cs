using System.Windows.Forms;

namespace PressureDisk
{
    /// <summary>
    /// The main window's toolbar.
    /// </summary>
    public class MyToolStrip : ToolStrip
    {
    }
}
