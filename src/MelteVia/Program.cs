/*
 * Starts the app by letting BEMain build its main form, then runs the message loop on that form.
 */
using System;
using System.Windows.Forms;

namespace MelteVia
{
    static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            BEMain.show_BE();
            // Run would fail on a null or disposed form, so the program exits here.
            if (BEMain.MainForm == null || BEMain.MainForm.IsDisposed || BEMain.MainForm.Disposing) return;
            System.Windows.Forms.Application.Run(BEMain.MainForm);
        }
    }
}
