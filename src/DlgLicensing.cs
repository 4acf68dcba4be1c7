/*
 * Shows a modal dialog that reports the current license state and lets the user copy registration
 * data, paste a license code and save it. Execute sets the owner, main form and restart flag, then
 * calls Init, which lays out the labels and fills them through UpdateLicenseInfo from
 * Licensing.Status, FlagsInfo and LastDateInfo. The click handlers pass work to Licensing and
 * DlgMsg, and a successful update either closes the dialog or refreshes the status in place.
 * panelMain_Paint reads Licensing.Status on every paint, so the status icon follows whatever
 * UpdateLicenseInfo last showed once the panel is refreshed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Selsanix.Properties;

namespace Selsanix
{
    public partial class DlgLicensing: DialogForm
    {
        #region Init operations
        /// <summary>
        /// The fields are set before Init because Init reads restartNeeded and builds the bold
        /// title font from the main form's font; the using block disposes the dialog once
        /// ShowDialog returns.
        /// </summary>
        public static void Execute(Form aOwner, MainForm aMainForm, bool aRestartNeeded)
        {
            using (DlgLicensing dlg = new DlgLicensing())
            {
                dlg.owner = aOwner;
                dlg.mf = aMainForm;
                dlg.restartNeeded = aRestartNeeded;
                dlg.Font = aMainForm.Font;
                dlg.Init();
                dlg.ShowDialog(aOwner);
            }
        }
        #endregion
        #region Private consts, vars
        /// <summary>
        /// Read once when the dialog is constructed; it supplies the HTML color strings that Init
        /// turns into back and window colors.
        /// </summary>
        private ConfigData cfg = UserConfig.Data;
        private Form owner;
        private MainForm mf;
        /// <summary>
        /// When true, a saved code only closes the dialog with a restart notice and the dialog
        /// stays out of the taskbar; when false, Update refreshes the status in place.
        /// </summary>
        private bool restartNeeded;
        #endregion
        public DlgLicensing()
        {
            InitializeComponent();
            this.Text = String.Format("{0} Licensing", AppInfo.Name);
        }
        #region Public methods
        public void Init()
        {
            //init colors
            this.BackColor = ColorTranslator.FromHtml(cfg.BackColor);
            panelMain.BackColor = this.BackColor;
            textBoxCode.BackColor = ColorTranslator.FromHtml(cfg.WindowColor);
            //set heading font
            labelTitle.Font = new Font(this.Font, FontStyle.Bold);
            //if restart needed
            if (!restartNeeded)
                this.ShowInTaskbar = true;
            //texts
            labelTitle.Text = "Current License Status";
            labelDateTitle.Text = "Last valid date:";
            labelFlagsTitle.Text = "Functionality:";

            // The titles are indented 42 px past the panel padding (4 + 42 = 46) to leave room for
            // the status icon that panelMain_Paint draws at Padding.Left + 5.
            labelFlagsTitle.Left = labelDateTitle.Left =
                labelStatus.Left = panelMain.Padding.Left + 42;
            // Values start at the right edge of the wider title, so both columns line up whichever
            // title text is longer.
            linkFlags.Left = labelDate.Left = Math.Max(labelDateTitle.Right, labelFlagsTitle.Right);

            // The separator line is drawn at linkFlags.Bottom + 10, so it falls midway in this 20
            // px gap.
            labelDesc.Top = linkFlags.Bottom + 20;
            linkCopyData.Text = "Copy registration data";
            linkPaste.Text = "Paste a license code";
            // The label starts 2 px inside the paste link so " into this text box:" reads as one
            // sentence with the link.
            labelCode.Location = new Point(linkPaste.Right - 2, linkPaste.Top);
            labelCode.Text = " into this text box:";
            linkFlags.Location = new Point(labelDate.Left + 3, linkFlags.Top);
            UpdateLicenseInfo(false);
        }
        #endregion
        #region Event handlers
        private void panelMain_Paint(object sender, PaintEventArgs e)
        {
            //draw splitters
            Rectangle r = panelMain.ClientRectangle;
            // Only a 6 px strip at the top gets the gradient, running from 32 lighter down to the
            // back color.
            r.Height = 6;
            Tools.DrawGrad(e.Graphics, r,
                Tools.AdjustColor(this.BackColor, +32), this.BackColor,
                LinearGradientMode.Vertical);
            using (Pen p = new Pen(Tools.AdjustColor(this.BackColor, -32)))
            {

                // Two adjacent lines, dark then light one pixel below, give an etched separator
                // inset 6 px from the left and 7 px from the right.
                int y = linkFlags.Bottom + 10;
                e.Graphics.DrawLine(p, 6, y, r.Width - 7, y);
                p.Color = Tools.AdjustColor(this.BackColor, +32);
                e.Graphics.DrawLine(p, 6, y + 1, r.Width - 7, y + 1);
            }
            //draw status image
            Image img = null;
            // Any status other than these three leaves img null, and no icon is drawn.
            switch (Licensing.Status)
            {
                case LicenseStatus.Active:
                    img = Resources.img_dlg_success;
                    break;
                case LicenseStatus.Invalid:
                case LicenseStatus.Expired:
                    img = Resources.img_dlg_error;
                    break;
            }
            if (img != null)
            {
                int x = panelMain.Padding.Left + 5;
                int y = labelStatus.Top;
                Tools.DrawImage(img, e.Graphics, x, y);
            }
        }
        #endregion
        private void linkDetails_Click(object sender, EventArgs e)
        {
            // An Abort result from the details dialog is taken as a removal request, which still
            // needs the user's confirmation; after Licensing.Remove succeeds, setting DialogResult
            // closes this modal dialog.
            if (DlgLicenseDetails.Execute(this, mf) == DialogResult.Abort)
            {
                string msg = String.Format("This will remove your current {0} license." + Environment.NewLine +
                        "Do you really want to continue ?", AppInfo.Name);
                if (DlgMsg.WarningQuest("Remove License", msg))
                    if (Licensing.Remove())
                    {
                        msg = String.Format("Your {0} license has been removed." + Environment.NewLine +
                                "You will be prompted for a new license code on next restart.", AppInfo.Name);
                        DlgMsg.Info("License Removed", msg);
                        this.DialogResult = DialogResult.Cancel;
                    }
            }
        }

        /// <summary>
        /// Update is enabled only for at least 60 characters, so a 59-character code keeps it
        /// disabled; because Update is the AcceptButton, Enter does nothing until then.
        /// </summary>
        private void textBoxCode_TextChanged(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(textBoxCode.Text))
            {
                //activate update button
                buttonUpdate.Enabled = textBoxCode.TextLength >= 60;
            }
            else buttonUpdate.Enabled = false;
        }

        private void linkCopyData_Click(object sender, EventArgs e)
        {
            if (Licensing.CopyMachineCode())
            {
                string msg = "Please paste the data to an an e-mail message" + Environment.NewLine +
                    "and send it to your vendor.";
                DlgMsg.Info("Data Copied", msg);
            }
        }

        private void linkPaste_Click(object sender, EventArgs e)
        {
            if (Clipboard.ContainsText())
            {
                // The box is cleared first, so an unusable clipboard leaves it empty and
                // TextChanged disables Update.
                textBoxCode.Clear();
                string txt = Clipboard.GetText();
                if (!String.IsNullOrEmpty(txt))
                {
                    // Line breaks and spaces are removed so a code wrapped in an e-mail becomes
                    // one string, e.g. "AB CD" + NewLine + "EF" gives "ABCDEF".
                    txt = txt.Replace(Environment.NewLine, String.Empty).Trim();
                    txt = txt.Replace(" ", String.Empty);
                }
                if (!String.IsNullOrEmpty(txt))
                {
                    textBoxCode.Text = txt;
                }
                else DlgMsg.Info("Incompatible Data", "Your clipboard doesn't contain valid text characters.");
            }
            else DlgMsg.Info("Incompatible Data", "Your clipboard doesn't contain data in text format.");
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // UpdateLicense returns an error message, and an empty or null result means the code
            // was accepted.
            string err = Licensing.UpdateLicense(textBoxCode.Text, !restartNeeded);
            if (String.IsNullOrEmpty(err))
            {
                textBoxCode.Clear();
                // Clearing the box disables Update through TextChanged, so focus moves to Close.
                if (buttonClose.CanFocus)
                    buttonClose.Focus();
                if (restartNeeded)
                {
                    string msg = "License code has been saved." + Environment.NewLine +
                    "Please restart application for the changes to take effect.";
                    DlgMsg.Info("License Saved", msg);
                    Close();
                }
                else UpdateLicenseInfo(true);
            }
            else
            {
                // The error is shown only when the text box can take focus, and the caret is then
                // placed at the end of the code so the user can edit it.
                if (textBoxCode.CanFocus)
                {
                    DlgMsg.Error("Wrong Code", err);
                    textBoxCode.Focus();
                    textBoxCode.Select(textBoxCode.Text.Length, 0);
                }
            }
        }
        #region Private methods
        private void UpdateLicenseInfo(bool aRepaint)
        {
            switch (Licensing.Status)
            {
                case LicenseStatus.Active:
                    labelStatus.Text = "Your license is active";
                    labelStatus.ForeColor = Color.FromArgb(24, 128, 24);
                    break;
                case LicenseStatus.Expired:
                    labelStatus.Text = "Your license has expired";
                    labelStatus.ForeColor = Color.FromArgb(140, 96, 16);
                    break;
                case LicenseStatus.Invalid:
                    labelStatus.Text = "Your license is not valid";
                    labelStatus.ForeColor = Color.FromArgb(192, 24, 24);
                    break;
            }
            linkFlags.Text = Licensing.FlagsInfo;
            labelDate.Text = Licensing.LastDateInfo;
            // An invalid license shows the date in gray and disables the flags link, so the
            // details dialog cannot be opened.
            labelDate.ForeColor = Licensing.Status != LicenseStatus.Invalid ? this.ForeColor : SystemColors.GrayText;
            linkFlags.Enabled = Licensing.Status != LicenseStatus.Invalid;
            if (Licensing.Status == LicenseStatus.Invalid)
            {
                labelDesc.Text = "To get a new license, please proceed the following steps:" + Environment.NewLine +
                "1. Copy registration data to the clipboard, create an e-mail message and paste it there." + Environment.NewLine +
                "2. Send the message to your vendor, You shall receive a confirmation with new license code." + Environment.NewLine +
                "3. Paste the license code from a confirmation e-mail into the text box bellow." + Environment.NewLine +
                String.Format("4. Use the \"{0}\" button to save your new license.", buttonUpdate.Text);
                // The link is placed over the words of step 1: one text line below the
                // description's top, measured with "M", and after the width of the "1. " prefix
                // minus 4 px.
                linkCopyData.Top = labelDesc.Top + TextRenderer.MeasureText("M", this.Font).Height;
                linkCopyData.Left = labelDesc.Left + TextRenderer.MeasureText("1. ", this.Font).Width - 4;
                linkCopyData.Visible = true;
            }
            else
            {
                // Without the link, the steps omit copying registration data and start with asking
                // the vendor.
                linkCopyData.Visible = false;
                labelDesc.Text = "If you want to change your license, please proceed the following steps:" + Environment.NewLine +
                "1. Ask your vendor for a new license code." + Environment.NewLine +
                "2. Paste the license code copied from reply message into the text box bellow." + Environment.NewLine +
                String.Format("3. Use the \"{0}\" button to save your new license.", buttonUpdate.Text);
            }
            // Init passes false because the form is not shown yet; after an update, Refresh
            // repaints at once so the icon matches the new status.
            if (aRepaint) panelMain.Refresh();
        }
        #endregion
    }
}
