using System;
using System.Linq;
using Autodesk.AutoCAD.Runtime;
using System.Windows.Forms;


namespace MelteVia
{
    /// <summary>
    /// Static helpers shared by the add-in: the COM application object, the main window as a dialog
    /// owner, the decimal separator and the text-rendering fix.
    /// </summary>
    public class BE_Utility
    {


        /// <summary>
        /// Gibt das Application Objekt von zurück.
        /// </summary>
        public static AutoCAD.AcadApplication ThisApplication
        {
            get
            {
                try
                {
                    if (_thisApplication == null)
                    {
                        // Binds in process to the AutoCAD application that loaded the add-in; if
                        // there is none, the cast or the lookup throws and the catch below handles it.
                        _thisApplication = (AutoCAD.AcadApplication)Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication;
                    }
                }
                catch (System.Exception ex)
                {
                    // Shown on every read while no instance can be found, because the field stays
                    // null and the lookup is retried each time.
                    System.Windows.Forms.MessageBox.Show("Keine unterstützte AutoCAD Version! Fehler: " + ex.ToString());
                    _thisApplication = null;
                }
                // Callers must expect null here after a failed lookup.
                return _thisApplication;
            }
        }
        private static AutoCAD.AcadApplication _thisApplication = null;

        //Erase-Overrule-Schalter
        internal static EraseOverrule EraseRule = null;

        //Supress Erase-Rule (um temp. zu löschen)
        internal static bool SuppressEraseRule
        {
            get
            {
                return suppressEraseRule;
            }
            set
            {
                suppressEraseRule = value;
            }
        }
        private static bool suppressEraseRule = false;


        /// <summary>
        /// Explizites Übergeben des Acad TopLevel-Hosts,  
        /// weil: beim ersten Öffnen eines .dwg von C3D 
        ///       das Acad-Mainform noch nicht als Parent-Element bekannt ist
        /// </summary>
        public static IWin32Window AcadMainForm
        {
            get
            {
                if (_acadMainForm == null)
                {
                    // Throws a NullReferenceException if ThisApplication returned null; the
                    // wrapper is cached, so the handle is read only once.
                    _acadMainForm = new WindowWrapper((IntPtr)ThisApplication.HWND);
                }
                return _acadMainForm;
            }
        }

        private static IWin32Window _acadMainForm = null;

        /// <summary>
        /// Gibt den Dezimaltrenner aus den Systemeinstellungen wieder
        /// kann/soll in den GART-String-Funckionen genutzt werden
        /// </summary>
        /// <returns></returns>
        public static string DezimalTrennzeichen
        {
            get
            {
                // The empty string marks "not yet read", so the separator is taken from the
                // culture once and cached for the rest of the session.
                if (_DezimalTrennzeichen == "")
                {
                    _DezimalTrennzeichen = System.Windows.Forms.Application.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                }
                return _DezimalTrennzeichen;
            }
        }

        private static string _DezimalTrennzeichen = "";


        /// <summary>
        /// Korrigiert die Zeichensätze bei den TextAusgaben auf den Formularen der Applikationen für AutoCad 2014
        /// </summary>
        internal static void FixCompatibleTextRendering(System.Windows.Forms.Control control)
        {
            if (control.Controls == null) return;
            foreach (Label label in control.Controls.OfType<Label>())
            {
                label.UseCompatibleTextRendering = false;
            }
            foreach (CheckBox checkBox in control.Controls.OfType<CheckBox>())
            {
                checkBox.UseCompatibleTextRendering = false;
            }
            foreach (GroupBox gb in control.Controls.OfType<GroupBox>())
            {
                gb.UseCompatibleTextRendering = false;
            }
            foreach (Button button in control.Controls.OfType<Button>())
            {
                button.UseCompatibleTextRendering = false;
            }
            foreach (Control ctl in control.Controls)
            {
                FixCompatibleTextRendering(ctl);
            }
        }
    }

    // A simple wrapper to allow the use of a Win32 window handle as 
    // an IWin32Window.
    public class WindowWrapper : IWin32Window
    {
        private IntPtr _hwnd;

        public WindowWrapper(IntPtr WindowHandle)
        {
            _hwnd = WindowHandle;
        }

        public WindowWrapper(int WindowHandle)
        {
            _hwnd = new IntPtr(WindowHandle);
        }

        public IntPtr Handle
        {
            get { return _hwnd; }
        }
    }
}
