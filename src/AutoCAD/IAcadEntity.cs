/*
 * Declares the COM entity interface shared by drawing objects, with calls bound to the DispIds
 * shown. Move, Rotate and ScaleEntity take their points as VARIANTs, so callers pass them as
 * objects. Angles and factors are plain doubles.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace AutoCAD
{
    /// <summary>Specifies the Entity properties and methods.</summary>
    [ComImport]
    [TypeIdentifier]
    [Guid("ACF0AA82-FFEC-402B-9B87-1568F6C24F82")]
    public interface IAcadEntity : IAcadObject
    {
        /// <summary>Specifies the type of object the Entity represents.</summary>
        /// <remarks>Read-only</remarks>
        string ObjectName { [DispId(0x401)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Delete and ObjectID use the same DispIds, 0x404 and 0x405, as the matching members on
        /// the block interface.
        /// </summary>
        [DispId(0x404)]
        void Delete();
        /// <summary>Specifies the Entity ObjectID.</summary>
        /// <remarks>Read-only</remarks>
        long ObjectID { [DispId(0x405)] get; }
        /// <summary>
        /// The layer is read and written by its name, as a BStr.
        /// </summary>
        string Layer
        {
            [DispId(0x501)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x501)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Visible is a COM bool, so by default it crosses as a VARIANT_BOOL.
        /// </summary>
        bool Visible
        {
            [DispId(0x504)]
            get;
            [DispId(0x504)]
            [param: In]
            set;
        }
        [DispId(0x507)]
        void Highlight([In] bool HighlightFlag);
        /// <summary>
        /// Move shifts the entity by the offset from FromPoint to ToPoint; both points are sent as
        /// VARIANTs.
        /// </summary>
        [DispId(0x509)]
        void Move([In] [MarshalAs(UnmanagedType.Struct)] object FromPoint, [In] [MarshalAs(UnmanagedType.Struct)] object ToPoint);
        [DispId(0x50a)]
        void Rotate([In] [MarshalAs(UnmanagedType.Struct)] object BasePoint, [In] double RotationAngle);
        /// <summary>
        /// BasePoint stays fixed while the entity is scaled by ScaleFactor.
        /// </summary>
        [DispId(0x50e)]
        void ScaleEntity([In] [MarshalAs(UnmanagedType.Struct)] object BasePoint, [In] double ScaleFactor);
        /// <summary>
        /// Update redraws the entity after it changes.
        /// </summary>
        [DispId(0x510)]
        void Update();
    }
}
