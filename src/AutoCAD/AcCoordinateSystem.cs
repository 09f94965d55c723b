/*
 * Lists five coordinate systems as a COM enum; its values are implicit and follow declaration
 * order, so acWorld is 0 and acOCS is 4.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace AutoCAD
{
    /// <summary>Defines the coordinate system.</summary>
    [TypeIdentifier("644614d2-93dc-48c6-a061-21abce65a4c0", "AutoCAD.AcCoordinateSystem")]
    [Guid("4C56EEFD-53E8-4068-BED0-465CDD555D1C")]
    public enum AcCoordinateSystem
    {
        acWorld,
        acUCS,
        acDisplayDCS,
        acPaperSpaceDCS,
        acOCS,
    }
}
