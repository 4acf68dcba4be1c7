namespace Selsanix
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Splitter used as a fixed divider between docked panes.
    /// </summary>
    [ToolboxBitmap(typeof(Splitter))]
    public class ASplitter : Splitter
    {
    }
}
