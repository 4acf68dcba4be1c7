namespace Selsanix
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using Selsanix.Properties;

    /// <summary>
    /// Owned help window showing a topic page from AppInfo.PathHtml as plain text. A user close
    /// hides it, so the one instance is shown again for the next topic.
    /// </summary>
    public class HelpForm : Form
    {
        private RichTextBox textPage;
        private bool ownerClosing;

        public HelpForm(Form aOwner)
        {
            Owner = aOwner;
            Text = string.Format("{0} Help", AppInfo.Name);
            Icon = Resources.icon_help;
            ShowInTaskbar = false;
            MinimizeBox = false;
            Font = aOwner.Font;
            Size = new Size(800, 600);
            Rectangle bounds = UserConfig.Data.HelpBounds;
            if (bounds.Width > 0 && bounds.Height > 0)
            {
                StartPosition = FormStartPosition.Manual;
                Bounds = bounds;
            }
            else
                StartPosition = FormStartPosition.CenterScreen;

            textPage = new RichTextBox();
            textPage.Dock = DockStyle.Fill;
            textPage.ReadOnly = true;
            textPage.BorderStyle = BorderStyle.None;
            textPage.BackColor = SystemColors.Window;
            textPage.DetectUrls = false;
            Padding = new Padding(8);
            BackColor = SystemColors.Window;
            Controls.Add(textPage);

            // The owner's final close closes this window too; any other user close only hides it.
            aOwner.FormClosing += (s, e) => ownerClosing = !e.Cancel;
        }

        /// <summary>
        /// Shows the window with the topic page aKey (a file name in AppInfo.PathHtml).
        /// </summary>
        public void ShowTopic(string aKey)
        {
            string file = Path.Combine(AppInfo.PathHtml, aKey);
            string title, body;
            if (File.Exists(file))
                body = HtmlToText(File.ReadAllText(file), out title);
            else
            {
                title = aKey;
                body = string.Format("The help page \"{0}\" was not found in {1}.", aKey, AppInfo.PathHtml);
            }
            Text = string.Format("{0} Help - {1}", AppInfo.Name, title);
            textPage.Text = body;
            textPage.Select(0, 0);
            if (!Visible)
                Show();
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
            Activate();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && !ownerClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Turns an HTML page into plain text: block ends become line breaks, list items get a
        /// bullet, other tags are dropped and entities decoded.
        /// </summary>
        private static string HtmlToText(string aHtml, out string aTitle)
        {
            RegexOptions ro = RegexOptions.IgnoreCase | RegexOptions.Singleline;
            Match m = Regex.Match(aHtml, @"<title[^>]*>(.*?)</title>", ro);
            aTitle = m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value.Trim()) : string.Empty;
            string s = Regex.Replace(aHtml, @"<(head|script|style)[^>]*>.*?</\1>", string.Empty, ro);
            s = Regex.Replace(s, @"\s+", " ");
            s = Regex.Replace(s, @"<li[^>]*>", "\n\u2022 ", ro);
            s = Regex.Replace(s, @"<br\s*/?>", "\n", ro);
            s = Regex.Replace(s, @"</?(p|div|h[1-6]|ul|ol|table|tr)[^>]*>", "\n\n", ro);
            s = Regex.Replace(s, @"<[^>]*>", string.Empty);
            s = WebUtility.HtmlDecode(s);
            s = Regex.Replace(s, @"[ \t]*\n[ \t]*", "\n");
            s = Regex.Replace(s, @"\n{3,}", "\n\n");
            return s.Trim();
        }
    }
}
