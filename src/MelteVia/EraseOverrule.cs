/*
 * Blocks erasing of drawing entities while the overrule is registered. Erase lets the call through
 * only when BE_Utility.SuppressEraseRule is set; otherwise it shows a notice at most once per 30
 * seconds and throws, so the erase does not happen. eraseOverrule registers one shared instance
 * for every Entity and later removes and disposes it, with BE_Utility.EraseRule as the only record
 * of whether it is active.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.Windows.Forms;

namespace MelteVia
{
    public class EraseOverrule : Autodesk.AutoCAD.DatabaseServices.ObjectOverrule
    {

        /// <summary>
        /// Ticks of the last notice; starting at 0 means the first blocked erase always shows it.
        /// </summary>
        private long lastmsg = 0;

        public override void Erase(DBObject dbObject, bool erasing)
        {
            if (BE_Utility.SuppressEraseRule)
            {
                base.Erase(dbObject, erasing);
            }
            else
            {
                if (System.DateTime.Now.Ticks - lastmsg > System.TimeSpan.FromSeconds(30).Ticks)
                {
                    System.Windows.Forms.MessageBox.Show("Bitte keine Elemente der Zeichnung löschen während der Blockeditor offen ist! Löschen wurde unterdrückt.", "SELRADEX Block Editor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    lastmsg = System.DateTime.Now.Ticks;
                }

                // Thrown even when no notice is shown, so that every blocked erase is rejected.
                throw new Autodesk.AutoCAD.Runtime.Exception(ErrorStatus.NotApplicable);
            }
        }

        public static void eraseOverrule(bool bActive)
        {
            if (bActive)
            {
                // The null check keeps repeated activation from registering a second instance.
                if (BE_Utility.EraseRule == null)
                {
                    BE_Utility.EraseRule = new EraseOverrule();
                    Overrule.AddOverrule(RXObject.GetClass(typeof(Autodesk.AutoCAD.DatabaseServices.Entity)), BE_Utility.EraseRule, true);
                    // Overruling is a global switch, needed for any registered overrule to run.
                    Overrule.Overruling = true;
                }
            }
            else
            {
                if (BE_Utility.EraseRule != null)
                {
                    Overrule.Overruling = false;
                    Overrule.RemoveOverrule(RXObject.GetClass(typeof(Autodesk.AutoCAD.DatabaseServices.Entity)), BE_Utility.EraseRule);
                    BE_Utility.EraseRule.Dispose();
                    BE_Utility.EraseRule = null;
                }
            }
        }
    }
}
