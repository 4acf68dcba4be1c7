namespace Selsanix
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Label used by the dialogs and panels.
    /// </summary>
    [ToolboxBitmap(typeof(Label))]
    public class ALabel : Label
    {
    }
}
