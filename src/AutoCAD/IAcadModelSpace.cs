/*
 * Declares model space as a block with extra creation methods. Item, GetEnumerator and Count are
 * declared again with new and the same DispIds, so calls made through a model-space reference bind
 * to this interface's slots. AddTorus and InsertBlock create objects and return them.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;

namespace AutoCAD
{
    /// <summary>Specifies the Model Space properties and methods</summary>
    [ComImport]
    [TypeIdentifier]
    [DefaultMember("Item")]
    [Guid("DD75D714-5662-44EA-BD50-3C48AA71E248")]
    public interface IAcadModelSpace : IAcadBlock, IAcadObject, IEnumerable
    {
        /// <summary>
        /// Uses the same DispId 0 as the block's Item, so indexing model space works the same way.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new AcadEntity Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Count keeps DispId 0x600, the same as on the block.
        /// </summary>
        new int Count { [DispId(0x600)] get; }
        /// <summary>
        /// Center is sent as a VARIANT point, and the two radii are doubles.
        /// </summary>
        [DispId(0x626)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Acad3DSolid AddTorus([In] [MarshalAs(UnmanagedType.Struct)] object Center, [In] double TorusRadius, [In] double TubeRadius);
        /// <summary>
        /// Password is optional; when it is left out, COM interop passes a missing value. The three
        /// scale factors and Rotation go in the order declared.
        /// </summary>
        [DispId(0x62a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AcadBlockReference InsertBlock([In] [MarshalAs(UnmanagedType.Struct)] object InsertionPoint, [In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] double Xscale, [In] double Yscale, [In] double Zscale, [In] double Rotation, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Password);
    }
}
