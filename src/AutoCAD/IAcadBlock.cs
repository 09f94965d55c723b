/*
 * Declares the COM block interface, which is also enumerable. Each call is dispatched by the
 * DispId shown, and in a ComImport interface the order of members sets the vtable slots, so
 * members must not be reordered. Item is the default member and enumeration goes through the COM
 * enumerator id, so a block can be indexed or walked with foreach. Points are passed as VARIANTs.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;

namespace AutoCAD
{
    /// <summary>Specifies the Block properties and methods</summary>
    [ComImport]
    [DefaultMember("Item")]
    [TypeIdentifier]
    [Guid("181F4481-763E-4E58-AE89-CF4C003EF491")]
    public interface IAcadBlock : IAcadObject, IEnumerable
    {
        [DispId(0x404)]
        void Delete();
        /// <summary>Specifies the Block ObjectID.</summary>
        /// <remarks>Read-only</remarks>
        long ObjectID { [DispId(0x405)] get; }
        /// <summary>
        /// DispId 0 matches DefaultMember("Item"), so indexing calls this. Index is sent as a
        /// VARIANT, so the caller can pass whatever type the object accepts.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AcadEntity Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// DispId -4 is the standard COM enumerator id; the custom marshaler wraps the returned
        /// enumerator as an IEnumerator, which is what lets foreach run over the block.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>Specifies the number of objects in the Block.</summary>
        /// <remarks>Read-only</remarks>
        int Count { [DispId(0x600)] get; }
        /// <summary>Specifies the Block name.</summary>
        string Name
        {
            [DispId(0x601)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x601)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>Specifies the Block origin.</summary>
        dynamic Origin
        {
            // Origin is typed dynamic and marshaled as a VARIANT, so what it holds is only known
            // at run time.
            [DispId(0x602)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(0x602)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
}
