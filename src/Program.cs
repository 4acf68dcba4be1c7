using System;
using System.Windows.Forms;

namespace Selsanix
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles and text rendering must be set before the first form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);      

            Application.ThreadException += UIThreadException;
            AppDomain.CurrentDomain.UnhandledException += UnhandledException;

            MainForm mainForm = new MainForm();
            // The licence check runs before the form is shown; a fatal result ends the program.
            if (mainForm.Startup() == StartupResults.FatalError)
                return;

            Application.Run(mainForm);

        }

        //Handler for unhandled exceptions
        static void HandleException(Exception ex)
        {
            Tools.AddDebugMsg(string.Format("Exception ({0}): {1}",ex.Source, ex.Message));
            MessageBox.Show(ex.Source + Environment.NewLine +   ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Shows the error then ends the process with exit code 0, so callers of the executable
            // see no failure code.
            Environment.Exit(0);
        }

        private static void UIThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            HandleException(e.Exception);
        }

        private static void UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            HandleException((Exception)e.ExceptionObject);
        }
    }
}
