using System;
using System.Runtime.InteropServices;
using System.Security;

namespace AutoCAD
{
    /// <summary>Specifies the type of scaling that can be applied to the scaleFactor parameter of theZoomScaled method.</summary>
    [TypeIdentifier("644614d2-93dc-48c6-a061-21abce65a4c0", "AutoCAD.AcZoomScaleType")]
    [Guid("D0CC5502-E2B4-41DA-9A08-A830E15090BD")]
    public enum AcZoomScaleType
    {
        /// <summary>
        /// Members map to 0, 1 and 2 by position, and COM reads these integers, so keep the order.
        /// </summary>
        acZoomScaledAbsolute,
        acZoomScaledRelative,
        acZoomScaledRelativePSpace,
    }
}
