/*
 * Lists the two spaces a drawing can have active, used by the document's ActiveSpace property,
 * with implicit values: paper 0, model 1.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace AutoCAD
{
    /// <summary>Defines the currently active space.</summary>
    [TypeIdentifier("644614d2-93dc-48c6-a061-21abce65a4c0", "AutoCAD.AcActiveSpace")]
    [Guid("2844B1BB-084B-4347-99C4-BD7779F438E5")]
    public enum AcActiveSpace
    {
        acPaperSpace,
        acModelSpace,
    }
}
