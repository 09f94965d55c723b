/*
 * Adds IsEntityErased to COM entities: it turns the COM ObjectID into a .NET ObjectId and opens it
 * for read in a transaction on the database of BEMain.dwg_net.
 */
using System;
using AutoCAD;
using Autodesk.AutoCAD.DatabaseServices;


namespace MelteVia
{
    public static class Extension
    {
        public static bool IsEntityErased(this AutoCAD.IAcadEntity entity)
        {
            bool erased = false;

            IntPtr ptr = new IntPtr(entity.ObjectID);
            Autodesk.AutoCAD.DatabaseServices.ObjectId id = new Autodesk.AutoCAD.DatabaseServices.ObjectId(ptr);


            // With no drawing set, the entity counts as erased.
            if (BEMain.dwg_net == null) return true;


            Autodesk.AutoCAD.DatabaseServices.Database dwg = BEMain.dwg_net.Database;

            using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = dwg.TransactionManager.StartTransaction())
            {
                // The true argument allows erased objects to be opened; a result that is not an
                // Entity counts as not erased.
                Autodesk.AutoCAD.DatabaseServices.Entity enty = tr.GetObject(id, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, true) as Autodesk.AutoCAD.DatabaseServices.Entity;
                erased = enty != null && enty.IsErased;

                tr.Commit();
            }

            return erased;
        }
    }
}
