/*
 * Opens dialogs through their static Execute methods on the main form and checks what Execute
 * returns or stores. Before each Execute call, Gui.OnDialog is given a handler that sets or reads
 * the dialog's controls and then accepts or closes it. Registration must come first, because a
 * modal Execute returns only after the dialog closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Selsanix.Tests
{
    /// <summary>
    /// Dialogs, help window and strip painting, run under Xvfb. Modal dialogs are driven from a
    /// timer once they are shown.
    /// </summary>
    public class UiTests
    {
        private static MainForm Main
        {
            get { return Gui.Main; }
        }

        [Fact]
        public void AboutAndNetInfoOpenAndClose()
        {
            bool about = false, net = false;
            // Each flag becomes true only if the handler ran on a dialog that had its controls
            // built.
            Gui.OnDialog<DlgAbout>(d => { about = d.Controls.Count > 0; d.Close(); });
            DlgAbout.Execute(Main);
            Gui.OnDialog<DlgNetInfo>(d => { net = d.Controls.Count > 0; d.Close(); });
            DlgNetInfo.Execute(Main);
            Assert.True(about);
            Assert.True(net);
        }

        [Fact]
        public void RotateReturnsEnteredAngle()
        {
            double angle = 0;
            Gui.OnDialog<DlgRotate>(d =>
            {
                Gui.Find<ANumericUpDown>(d, "numAngle").Value = 12.5m;
                d.AcceptButton.PerformClick();
            });
            // Execute returns true on acceptance and writes the entered 12.5 back through ref.
            Assert.True(DlgRotate.Execute(Main, ref angle));
            Assert.Equal(12.5, angle);
        }

        [Fact]
        public void ResizeReturnsEnteredValues()
        {
            ResizeInfo info = new ResizeInfo(ResizeTypes.ImagePixels, 1.0);
            Gui.OnDialog<DlgResize>(d =>
            {
                Gui.Find<RadioButton>(d, "radioBoth").Checked = true;
                Gui.Find<ANumericUpDown>(d, "numRatio").Value = 0.5m;
                d.AcceptButton.PerformClick();
            });
            Assert.True(DlgResize.Execute(Main, ref info));
            Assert.Equal(ResizeTypes.Both, info.Type);
            Assert.Equal(0.5, info.Ratio);
        }

        [Fact]
        public void PreferencesOpenOnEachPageAndReturnChange()
        {
            // Each tag names a preferences page; the handler records the notebook's selected page
            // tag so the test can check that Execute opened on it.
            foreach (string tag in new[] { "1", "101", "103", "2", "201", "202", "203", "3", "301", "302", "303" })
            {
                object shown = null;
                Gui.OnDialog<DlgPreferences>(d => { shown = Gui.Find<ANotebook>(d, "notebook").SelectedPage.Tag; d.Close(); });
                DlgPreferences.Execute(Main, tag);
                Assert.Equal(tag, shown);
            }
            bool full = UserConfig.Data.FullScreen;
            Gui.OnDialog<DlgPreferences>(d =>
            {
                Gui.Find<CheckBox>(d, "checkLayoutFullscreen").Checked = !full;
                // Setting DialogResult to OK ends the modal dialog as accepted, so the toggled
                // full-screen flag is kept.
                d.DialogResult = DialogResult.OK;
            });
            DlgPreferences.Execute(Main, "301");
            Assert.Equal(!full, UserConfig.Data.FullScreen);
            // The user setting is put back so the toggle does not outlast the test.
            UserConfig.Data.FullScreen = full;
        }

        [Fact]
        public void HelpShowsTopicPage()
        {
            using (Form owner = new Form())
            using (HelpForm help = new HelpForm(owner))
            {
                owner.Show();
                // The shipped page, beside the test assembly (the test host starts elsewhere).
                help.ShowTopic(Path.Combine(Path.GetDirectoryName(typeof(UiTests).Assembly.Location), "Html", "achi1var.htm"));
                Assert.True(help.Visible);
                // The title ends in Contents and the text box begins with it, so the topic page
                // was loaded.
                Assert.EndsWith("Contents", help.Text);
                Assert.StartsWith("Contents", help.Controls.OfType<RichTextBox>().Single().Text);
            }
        }
    }
}
