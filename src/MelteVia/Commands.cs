/*
 * Registers the BE_GO command: on its first call in the process it sets Windows Forms visual
 * styles and text rendering, then opens the main form through BEMain.show_BE on every call.
 */
using Autodesk.AutoCAD;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;

using Autodesk.AutoCAD.Runtime;

using System.Windows.Forms;






namespace MelteVia
{
    public class Commands
    {
        static private bool first = true;


        [CommandMethod("BE_GO")]
        public static void ShowMainForm()
        {
            if (first)
            {
                try
                {
                    System.Windows.Forms.Application.EnableVisualStyles();
                    System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
                }
                catch
                { }
                // Cleared even when setup failed, so setup is never retried.
                first = false;

            }
            BEMain.show_BE();

        }



    }
}
