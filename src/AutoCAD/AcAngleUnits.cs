/*
 * Lists the four angle unit choices as a COM enum; its values are implicit, so acDegrees is 0 and
 * acRadians is 3.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace AutoCAD
{
    /// <summary>Defines the angle units.</summary>
    [TypeIdentifier("644614d2-93dc-48c6-a061-21abce65a4c0", "AutoCAD.AcAngleUnits")]
    [Guid("0B868D5D-AEE1-4E84-A3CA-35C40219D3DB")]
    public enum AcAngleUnits
    {
        acDegrees,
        acDegreeMinuteSeconds,
        acGrads,
        acRadians,
    }
}
