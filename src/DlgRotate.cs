/*
 * Modal dialog for entering a rotation angle in degrees, from -360 to 360 with one decimal place.
 * The static Execute method creates the dialog, sets the owner form, loads the current angle and
 * calls Init, then shows the dialog modally. It writes the edited value back through the ref
 * argument only when the dialog is accepted. Init takes the window font from the owner and the
 * background color from the user configuration.
 */
namespace Selsanix
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog to enter a custom rotation angle.
    /// </summary>
    public class DlgRotate : DialogForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Panel with dialog buttons.
        /// </summary>
        private ABtnPanel aBtnPanel1;

        /// <summary>
        /// Cancel button.
        /// </summary>
        private Button buttonCancel;

        /// <summary>
        /// OK button.
        /// </summary>
        private Button buttonOK;

        /// <summary>
        /// Main panel.
        /// </summary>
        private AFramePanel panelMain;

        /// <summary>
        /// Layout table.
        /// </summary>
        private ATablePanel aTablePanel1;

        /// <summary>
        /// Angle caption.
        /// </summary>
        private ALabel aLabel1;

        /// <summary>
        /// Angle value editor.
        /// </summary>
        private ANumericUpDown numAngle;

        /// <summary>
        /// Units caption.
        /// </summary>
        private ALabel aLabel2;

        /// <summary>
        /// Note about angle direction.
        /// </summary>
        private ALabel aLabel3;

        /// <summary>
        /// Owner main form.
        /// </summary>
        private MainForm mf;

        /// <summary>
        /// Configuration data.
        /// </summary>
        private ConfigData cfg = UserConfig.Data;

        /// <summary>
        /// Initializes a new instance of the <see cref="DlgRotate"/> class.
        /// </summary>
        public DlgRotate()
        {
            this.InitializeComponent();
            this.InitDialog(DlgTopTypes.Raised, false, true);
        }

        /// <summary>
        /// Shows the dialog to edit the rotation angle.
        /// </summary>
        /// <param name="aOwner">Owner main form.</param>
        /// <param name="aAngle">Angle value in degrees.</param>
        /// <returns>True if the dialog was accepted.</returns>
        public static bool Execute(MainForm aOwner, ref double aAngle)
        {
            using (DlgRotate dlg = new DlgRotate())
            {
                dlg.mf = aOwner;
                // Loads the caller's angle before the dialog is shown.
                dlg.numAngle.SetValue(aAngle);
                // Init must follow the assignment of mf, because it reads mf.Font. Calling it with
                // mf still null would throw a NullReferenceException.
                dlg.Init();
                // The OK and Cancel buttons carry DialogResult values and are set as AcceptButton
                // and CancelButton, so Enter returns OK and Escape returns Cancel.
                if (dlg.ShowDialog(aOwner) == DialogResult.OK)
                {
                    // The decimal editor value is converted to double. On cancel, aAngle keeps the
                    // value passed in.
                    aAngle = (double)dlg.numAngle.Value;
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Initializes dialog appearance.
        /// </summary>
        public void Init()
        {
            this.Text = "Custom Rotate";
            this.Font = this.mf.Font;
            // The chained assignment gives both the form and the main panel the color parsed from
            // the configured HTML color string.
            this.BackColor = this.panelMain.BackColor = ColorTranslator.FromHtml(this.cfg.BackColor);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.aBtnPanel1 = new ABtnPanel();
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.panelMain = new AFramePanel();
            this.aTablePanel1 = new ATablePanel();
            this.aLabel1 = new ALabel();
            this.aLabel2 = new ALabel();
            this.numAngle = new ANumericUpDown();
            this.aLabel3 = new ALabel();
            this.aBtnPanel1.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.aTablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.numAngle).BeginInit();
            this.SuspendLayout();

            // aBtnPanel1
            this.aBtnPanel1.Controls.Add(this.buttonCancel);
            this.aBtnPanel1.Controls.Add(this.buttonOK);
            this.aBtnPanel1.Dock = DockStyle.Bottom;
            this.aBtnPanel1.Location = new Point(0, 140);
            this.aBtnPanel1.Name = "aBtnPanel1";
            this.aBtnPanel1.Size = new Size(253, 44);
            this.aBtnPanel1.TabIndex = 1;

            // buttonCancel
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(165, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;

            // buttonOK
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(67, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;

            // panelMain
            this.panelMain.Controls.Add(this.aTablePanel1);
            this.panelMain.Dock = DockStyle.Top;
            this.panelMain.FrameColor = Color.Black;
            this.panelMain.FrameSize = 0;
            this.panelMain.FrameType = FrameTypes.None;
            this.panelMain.Location = new Point(0, 0);
            this.panelMain.Margin = new Padding(0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new Padding(10);
            this.panelMain.Size = new Size(253, 110);
            this.panelMain.TabIndex = 0;

            // aTablePanel1
            this.aTablePanel1.AutoSize = true;
            this.aTablePanel1.ColumnCount = 3;
            this.aTablePanel1.ColumnStyles.Add(new ColumnStyle());
            this.aTablePanel1.ColumnStyles.Add(new ColumnStyle());
            this.aTablePanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.aTablePanel1.Controls.Add(this.aLabel1, 0, 0);
            this.aTablePanel1.Controls.Add(this.aLabel2, 2, 0);
            this.aTablePanel1.Controls.Add(this.numAngle, 1, 0);
            this.aTablePanel1.Controls.Add(this.aLabel3, 0, 1);
            this.aTablePanel1.Dock = DockStyle.Top;
            this.aTablePanel1.Location = new Point(10, 10);
            this.aTablePanel1.Name = "aTablePanel1";
            this.aTablePanel1.RowCount = 2;
            this.aTablePanel1.RowStyles.Add(new RowStyle());
            this.aTablePanel1.RowStyles.Add(new RowStyle());
            this.aTablePanel1.Size = new Size(233, 50);
            this.aTablePanel1.TabIndex = 0;

            // aLabel1
            this.aLabel1.AutoSize = true;
            this.aLabel1.Dock = DockStyle.Left;
            this.aLabel1.Location = new Point(0, 0);
            this.aLabel1.Margin = new Padding(0, 0, 0, 2);
            this.aLabel1.Name = "aLabel1";
            this.aLabel1.Size = new Size(84, 19);
            this.aLabel1.TabIndex = 0;
            this.aLabel1.Text = "Set angle value:";
            this.aLabel1.TextAlign = ContentAlignment.MiddleLeft;

            // aLabel2
            this.aLabel2.AutoSize = true;
            this.aLabel2.Dock = DockStyle.Left;
            this.aLabel2.Location = new Point(158, 0);
            this.aLabel2.Margin = new Padding(4, 0, 0, 2);
            this.aLabel2.Name = "aLabel2";
            this.aLabel2.Size = new Size(45, 19);
            this.aLabel2.TabIndex = 2;
            this.aLabel2.Text = "degrees";
            this.aLabel2.TextAlign = ContentAlignment.MiddleLeft;

            // numAngle
            this.numAngle.DecimalPlaces = 1;
            this.numAngle.Location = new Point(84, 1);
            this.numAngle.Margin = new Padding(0, 1, 0, 0);
            this.numAngle.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this.numAngle.Minimum = new decimal(new int[] { 360, 0, 0, int.MinValue });
            this.numAngle.Name = "numAngle";
            this.numAngle.Size = new Size(70, 20);
            this.numAngle.TabIndex = 1;
            this.numAngle.TextAlign = HorizontalAlignment.Right;
            this.numAngle.ToolTip = ToolTipsTypes.Disabled;

            // aLabel3
            this.aLabel3.AutoSize = true;
            this.aTablePanel1.SetColumnSpan(this.aLabel3, 3);
            this.aLabel3.Location = new Point(0, 29);
            this.aLabel3.Margin = new Padding(0, 8, 0, 8);
            this.aLabel3.Name = "aLabel3";
            this.aLabel3.Size = new Size(212, 13);
            this.aLabel3.TabIndex = 3;
            this.aLabel3.Text = "Note: The angle value is counterclockwise.";

            // DlgRotate
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(253, 184);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.aBtnPanel1);
            this.Name = "DlgRotate";
            this.Text = "DlgRotate";
            this.aBtnPanel1.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.aTablePanel1.ResumeLayout(false);
            this.aTablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.numAngle).EndInit();
            this.ResumeLayout(false);
        }
    }
}
