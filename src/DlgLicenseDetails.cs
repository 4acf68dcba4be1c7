/*
 * Builds a modal dialog that lists licence facts read from the static Licensing class as
 * title/value rows in a two-column table, above a Close and a Remove button. The constructor
 * builds only the empty layout, and Init adds the rows, so Init has to run before the dialog is
 * shown. Execute creates the dialog, calls Init, shows it and disposes it, then returns the result
 * of the button used: OK from Close, Enter or Escape, and Abort from Remove.
 */
namespace Selsanix
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Shows the licence details that Licensing exposes. Display only; the Remove button closes
    /// the dialog with Abort, which asks the caller to remove the licence.
    /// </summary>
    public class DlgLicenseDetails : DialogForm
    {
        private AFramePanel panelMain;
        private TableLayoutPanel table;
        private ABtnPanel btnPanel;
        private Button buttonClose;
        private Button buttonRemove;
        /// <summary>
        /// Captured when the dialog is constructed; Init takes the background colour from it.
        /// </summary>
        private ConfigData cfg = UserConfig.Data;

        public DlgLicenseDetails()
        {
            Text = string.Format("{0} License Details", AppInfo.Name);

            panelMain = new AFramePanel();
            panelMain.Name = "panelMain";
            panelMain.Dock = DockStyle.Fill;

            table = new TableLayoutPanel();
            table.Dock = DockStyle.Top;
            table.AutoSize = true;
            table.ColumnCount = 2;
            // The first column grows to the widest title, and the second takes all the remaining
            // width.
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            panelMain.Controls.Add(table);

            buttonRemove = new Button();
            buttonRemove.Text = "Remove License";
            buttonRemove.Width = 110;
            // Setting DialogResult makes the button close the dialog with Abort without a click
            // handler, and Execute passes that value back.
            buttonRemove.DialogResult = DialogResult.Abort;
            buttonClose = new Button();
            buttonClose.Text = "Close";
            buttonClose.Width = 75;
            buttonClose.DialogResult = DialogResult.OK;
            btnPanel = new ABtnPanel();
            btnPanel.Dock = DockStyle.Bottom;
            btnPanel.Controls.Add(buttonClose);
            btnPanel.Controls.Add(buttonRemove);

            // Docking works through the controls in reverse order of addition, so btnPanel takes
            // its bottom strip first and panelMain fills what is left.
            Controls.Add(panelMain);
            Controls.Add(btnPanel);
            // Both Enter and Escape press Close and return OK, so the keyboard never triggers
            // Remove.
            AcceptButton = CancelButton = buttonClose;
            ClientSize = new Size(400, 300);
        }

        /// <summary>
        /// Shows the details; returns Abort when the user asks to remove the licence.
        /// </summary>
        public static DialogResult Execute(Form aOwner, MainForm aMainForm)
        {
            using (DlgLicenseDetails dlg = new DlgLicenseDetails())
            {
                // Init must come before ShowDialog because the rows only exist after it runs.
                dlg.Init(aMainForm);
                return dlg.ShowDialog(aOwner);
            }
        }

        /// <summary>
        /// Fills the rows from Licensing and sizes the dialog.
        /// </summary>
        public void Init(MainForm aMainForm)
        {
            if (aMainForm != null)
                Font = aMainForm.Font;
            BackColor = panelMain.BackColor = ColorTranslator.FromHtml(cfg.BackColor);

            AddRow("Status:", Licensing.Status.ToString());
            AddRow("License type:", Licensing.FlagsInfo);
            // Shows the flags by name and as eight hex digits of their uint value; for example, a
            // value of 26 appears as 0x0000001A.
            AddRow("Flags:", string.Format("{0} (0x{1:X8})", Licensing.Flags, (uint)Licensing.Flags));
            AddRow("Demo mode:", Licensing.DemoMode ? "Yes" : "No");
            AddRow("Last valid date:", Licensing.LastDateInfo);
            AddRow("Preview:", Licensing.IsPreview ? "Yes, ends " + Licensing.PreviewEndInfo : "No");
            // Null or empty shows n/a; every other row's value is shown exactly as Licensing
            // returns it.
            AddRow("Machine UID:", string.IsNullOrEmpty(Licensing.MachineUID) ? "n/a" : Licensing.MachineUID);
            AddRow("Disk serial:", Licensing.HDDSerial);
            AddRow("CPU serial:", Licensing.CPUSerial);
            AddRow("User name:", Licensing.UserName);
            AddRow("System boot record:", Licensing.WDR.ToShortDateString());

            // A licence can only be removed when one was loaded.
            buttonRemove.Enabled = Licensing.Status != LicenseStatus.Invalid;
            InitDialog(DlgTopTypes.Raised, false, true);
        }

        /// <summary>
        /// Each call adds one row to the end: RowCount starts at 0, so the first call raises it to
        /// 1 and fills row 0, with the title in column 0 and the value in column 1.
        /// </summary>
        private void AddRow(string aTitle, string aValue)
        {
            ALabel title = new ALabel();
            title.AutoSize = true;
            title.Margin = new Padding(0, 2, 12, 2);
            title.Text = aTitle;
            ALabel value = new ALabel();
            value.AutoSize = true;
            value.Margin = new Padding(0, 2, 0, 2);
            // Built from the dialog's current Font, so Init sets Font before adding any rows to
            // make the values follow the main form's font.
            value.Font = new Font(Font, FontStyle.Bold);
            value.Text = aValue;
            table.RowCount++;
            table.Controls.Add(title, 0, table.RowCount - 1);
            table.Controls.Add(value, 1, table.RowCount - 1);
        }
    }
}
