/*
 * Shows a modal message built in code: a heading with an icon for the message kind, a wrapped text
 * label, and a bottom row of buttons taken from a MessageBoxButtons value, with an optional
 * don't-show-again check box. Every public helper goes through the private Execute, which uses the
 * active form as owner and font source, builds the dialog, shows it, and reads the check box
 * before disposing it. The heading is not a control: the constructor works out rTitle, imgTitle,
 * fontTitle and title, and the Paint handler of panelMain draws them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Selsanix.Properties;

namespace Selsanix
{
    /// <summary>
    /// The program's message dialog: an icon with a heading, the message text and a row of
    /// buttons, shown modally and owned by the active form. The static helpers cover the usual
    /// kinds of message.
    /// </summary>
    public class DlgMsg : Form
    {
        /// <summary>
        /// Kind of message; picks the icon and, for the one-string helpers, the heading.
        /// </summary>
        public enum DlgTypes
        {
            Info,
            Warning,
            Error,
            Quest,
            Success
        }

        private ConfigData cfg = UserConfig.Data;
        /// <summary>
        /// Single spacing unit used for the icon gap, text offsets and outer padding.
        /// </summary>
        private int margin = Tools.DlgMargin;
        private AFramePanel panelMain;
        private ABtnPanel panelButtons;
        private Label labelText;
        /// <summary>
        /// Stays null unless the check box was requested; Execute treats null as unchecked.
        /// </summary>
        private CheckBox checkDontShow;
        private Image imgTitle;
        private Font fontTitle;
        private Rectangle rTitle;
        private string title;

        private DlgMsg(DlgTypes aType, MessageBoxButtons aButtons, string aCaption, string aTitle, string aText, bool aDontShowCheck, Font aFont)
        {
            // Layout is held off until every size has been computed, then resumed without forcing
            // an immediate layout.
            SuspendLayout();
            // Set first because the heading font, the button panel height and the text measurement
            // all depend on it.
            Font = aFont;
            Text = aCaption;
            title = aTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            if (!string.IsNullOrEmpty(cfg.BackColor)) BackColor = ColorTranslator.FromHtml(cfg.BackColor);

            imgTitle = GetImage(aType);
            // The heading is three points larger than the dialog font, for example 8.25 becomes
            // 11.25.
            fontTitle = new Font(Font.FontFamily, Font.Size + 3f);
            // The x position where the heading and text start, after the icon: with a margin of 8
            // and a 32-pixel icon it is 48, and with no icon it is 16.
            int left = margin * 2 + (imgTitle != null ? imgTitle.Width : 0);

            panelMain = new AFramePanel();
            panelMain.Dock = DockStyle.Fill;
            panelMain.BackColor = string.IsNullOrEmpty(cfg.WindowColor) ? SystemColors.Window : ColorTranslator.FromHtml(cfg.WindowColor);
            panelMain.Paint += panelMain_Paint;

            labelText = new Label();
            labelText.AutoSize = true;
            labelText.BackColor = Color.Transparent;
            // Wraps the text at 420 pixels; a height of 0 leaves the label free to grow downward.
            labelText.MaximumSize = new Size(420, 0);
            labelText.Text = aText;
            // Places the text one heading height plus two margins below the top, under the painted
            // heading.
            labelText.Location = new Point(left, margin * 2 + fontTitle.Height);
            panelMain.Controls.Add(labelText);

            panelButtons = new ABtnPanel();
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = Tools.BtnPanelHeight(Font);
            AddButtons(aButtons);
            if (aDontShowCheck)
            {
                checkDontShow = new CheckBox();
                checkDontShow.AutoSize = true;
                checkDontShow.Text = "Don't show this message again";
                panelButtons.Controls.Add(checkDontShow);
            }

            Controls.Add(panelMain);
            Controls.Add(panelButtons);

            // The width fits the heading or the text, whichever is wider; the height fits the
            // heading, the text and the button row.
            Size textSize = labelText.GetPreferredSize(labelText.MaximumSize);
            int titleWidth = TextRenderer.MeasureText(aTitle ?? string.Empty, fontTitle).Width;
            // With left 48, margin 8, text width 420 and heading width 150, the width is max(300,
            // 48 + 420 + 16) = 484; short messages stay at the 300 minimum.
            int width = Math.Max(300, left + Math.Max(textSize.Width, titleWidth) + margin * 2);
            // Uses the lower of the text bottom and the icon bottom: with margin 8, heading height
            // 18, text height 40 and a 32-pixel icon, that is max(74, 40) + 16 = 90, before the
            // button row is added.
            int height = Math.Max(labelText.Top + textSize.Height, margin + (imgTitle != null ? imgTitle.Height : 0)) + margin * 2;
            ClientSize = new Size(width, height + panelButtons.Height);
            // One heading line at y = margin, running from left to one margin short of the right
            // edge.
            rTitle = new Rectangle(left, margin, width - left - margin, fontTitle.Height);
            ResumeLayout(false);
        }

        private static Image GetImage(DlgTypes aType)
        {
            switch (aType)
            {
                case DlgTypes.Warning: return Resources.img_dlg_warning;
                case DlgTypes.Error: return Resources.img_dlg_error;
                case DlgTypes.Quest: return Resources.img_dlg_quest;
                case DlgTypes.Success: return Resources.img_dlg_success;
                // Info and any value not listed get the info image.
                default: return Resources.img_dlg_info;
            }
        }

        /// <summary>
        /// Buttons are added right to left, as ABtnPanel places them; the first is the default,
        /// and Cancel (or No, or the only button) answers Escape.
        /// </summary>
        private void AddButtons(MessageBoxButtons aButtons)
        {
            DialogResult[] results;
            switch (aButtons)
            {
                case MessageBoxButtons.OKCancel: results = new[] { DialogResult.OK, DialogResult.Cancel }; break;
                case MessageBoxButtons.YesNo: results = new[] { DialogResult.Yes, DialogResult.No }; break;
                case MessageBoxButtons.YesNoCancel: results = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; break;
                case MessageBoxButtons.RetryCancel: results = new[] { DialogResult.Retry, DialogResult.Cancel }; break;
                case MessageBoxButtons.AbortRetryIgnore: results = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }; break;
                default: results = new[] { DialogResult.OK }; break;
            }
            // The loop runs from last to first, so for YesNoCancel the Cancel button is seen first
            // and claims Escape, and the later No button finds CancelButton already set. For
            // AbortRetryIgnore no button matches, so no button answers Escape.
            for (int i = results.Length - 1; i >= 0; i--)
            {
                Button b = new Button();
                b.DialogResult = results[i];
                // The caption is the enum name, such as Yes or Retry; the default branch covers OK
                // and every other value.
                b.Text = results[i].ToString();
                b.Size = new Size(75, 23);
                panelButtons.Controls.Add(b);
                if (i == 0) AcceptButton = b;
                if (results[i] == DialogResult.Cancel || (results[i] == DialogResult.No && CancelButton == null) || results.Length == 1)
                    CancelButton = b;
            }
        }

        private void panelMain_Paint(object sender, PaintEventArgs e)
        {
            // Redrawn on every paint of panelMain from the values the constructor stored.
            Tools.DrawDlgTitle(e.Graphics, rTitle, imgTitle, fontTitle, title);
        }

        protected override void Dispose(bool disposing)
        {
            // The heading font and image belong to this dialog and are released only on an
            // explicit dispose, before the base cleanup.
            if (disposing && fontTitle != null)
                fontTitle.Dispose();
            if (disposing && imgTitle != null)
                imgTitle.Dispose();
            base.Dispose(disposing);
        }

        private static DialogResult Execute(DlgTypes aType, MessageBoxButtons aButtons, string aCaption, string aTitle, string aText, bool aDontShowCheck, out bool aDontShow)
        {
            // The owner may be null; the dialog then uses Control.DefaultFont.
            Form owner = Tools.GetActiveForm();
            Font font = owner != null ? owner.Font : Control.DefaultFont;
            using (DlgMsg dlg = new DlgMsg(aType, aButtons, aCaption, aTitle, aText, aDontShowCheck, font))
            {
                DialogResult result = dlg.ShowDialog(owner);
                // Read after ShowDialog returns but before the using block disposes the dialog and
                // its controls.
                aDontShow = dlg.checkDontShow != null && dlg.checkDontShow.Checked;
                return result;
            }
        }

        private static DialogResult Execute(DlgTypes aType, MessageBoxButtons aButtons, string aTitle, string aText)
        {
            bool dontShow;
            // Uses the application name as the window caption, shows no check box, and discards
            // the check state.
            return Execute(aType, aButtons, AppInfo.Name, aTitle, aText, false, out dontShow);
        }

        /// <summary>
        /// Shows the dialog with a "don't show again" check box, whose state comes back in
        /// aDontShowAgain.
        /// </summary>
        public static DialogResult Show(DlgTypes aType, MessageBoxButtons aButtons, string aCaption, string aTitle, string aText, out bool aDontShowAgain)
        {
            // Always shows the check box; its state after closing comes back through
            // aDontShowAgain.
            return Execute(aType, aButtons, aCaption, aTitle, aText, true, out aDontShowAgain);
        }

        public static void Info(string aText)
        {
            // The one-string helpers supply a fixed heading that matches their kind.
            Info("Information", aText);
        }

        public static void Info(string aTitle, string aText)
        {
            Execute(DlgTypes.Info, MessageBoxButtons.OK, aTitle, aText);
        }

        public static void Warning(string aText)
        {
            Warning("Warning", aText);
        }

        public static void Warning(string aTitle, string aText)
        {
            Execute(DlgTypes.Warning, MessageBoxButtons.OK, aTitle, aText);
        }

        public static void Error(string aText)
        {
            Error("Error", aText);
        }

        public static void Error(string aTitle, string aText)
        {
            Execute(DlgTypes.Error, MessageBoxButtons.OK, aTitle, aText);
        }

        /// <summary>
        /// Asks a Yes/No question; true for Yes.
        /// </summary>
        public static bool Quest(string aTitle, string aText)
        {
            // Any result other than Yes, including closing the window, gives false.
            return Execute(DlgTypes.Quest, MessageBoxButtons.YesNo, aTitle, aText) == DialogResult.Yes;
        }

        /// <summary>
        /// Asks a Yes/No question with the warning icon; true for Yes.
        /// </summary>
        public static bool WarningQuest(string aTitle, string aText)
        {
            return Execute(DlgTypes.Warning, MessageBoxButtons.YesNo, aTitle, aText) == DialogResult.Yes;
        }

        /// <summary>
        /// Tells that the feature is not part of the demo version.
        /// </summary>
        public static void Demo()
        {
            // Uses the info icon, the heading Demo Version, and the demo text from the resources.
            Info("Demo Version", Resources.str_demo);
        }
    }
}
