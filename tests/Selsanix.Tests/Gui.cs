using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Selsanix.Tests
{
    /// <summary>
    /// Drives the program's windows from a timer, as a user would, while a modal loop runs.
    /// </summary>
    internal static class Gui
    {
        /// <summary>
        /// Closes every message box and licensing dialog that opens while the timer runs, and
        /// notes its type.
        /// </summary>
        public static Timer CloseMessages(List<Type> aClosed)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f is DlgMsg || f is DlgLicensing)
                    {
                        aClosed.Add(f.GetType());
                        f.Close();
                    }
            };
            timer.Start();
            return timer;
        }

        private static MainForm mainForm;

        /// <summary>
        /// The one main window, as Program.Main creates it, shown behind the licence check; the
        /// framework check's message box is closed. Like the program, the tests keep a single
        /// instance.
        /// </summary>
        public static MainForm Main
        {
            get
            {
                if (mainForm == null)
                {
                    using (CloseMessages(new List<Type>()))
                        mainForm = new MainForm();
                    mainForm.Show();
                }
                return mainForm;
            }
        }

        /// <summary>
        /// Runs aAction once on the first visible form of type T, from a timer tick.
        /// </summary>
        public static void OnDialog<T>(Action<T> aAction) where T : Form
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dlg == null)
                    return;
                timer.Dispose();
                aAction(dlg);
            };
            timer.Start();
        }

        public static T Find<T>(Control aParent, string aName) where T : Control
        {
            return (T)aParent.Controls.Find(aName, true).Single();
        }
    }
}
