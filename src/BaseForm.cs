namespace Selsanix
{
    using System.Windows.Forms;

    /// <summary>
    /// Base of the dialogs (DialogForm) and the panel windows (PanelWindow).
    /// </summary>
    public class BaseForm : Form
    {
        public BaseForm()
            : base()
        {
        }
    }
}
