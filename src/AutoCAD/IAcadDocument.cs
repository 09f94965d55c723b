using System;
using System.Runtime.InteropServices;
using System.Security;

namespace AutoCAD
{
    /// <summary>Specifies the Document properties and methods</summary>
    [ComImport]
    [TypeIdentifier]
    [Guid("1C6E41BB-3441-477C-BCC0-6E05A3D487FD")]
    public interface IAcadDocument : IAcadDatabase
    {
        /// <summary>Specifies the model space of the document.</summary>
        /// <remarks>Read-only</remarks>
        AcadModelSpace ModelSpace { [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>Specifies the Collection object that stores the Block objects in the drawing.</summary>
        /// <remarks>Read-only</remarks>
        AcadBlocks Blocks { [DispId(3)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Declaration order sets vtable slots in this dual interface, so don't reorder members.
        /// Owner and IdPairs may be omitted, and IdPairs is in/out so the server can write back
        /// into it.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object CopyObjects([In] [MarshalAs(UnmanagedType.Struct)] object Objects, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Owner, [In] [Out] [Optional] [MarshalAs(UnmanagedType.Struct)] ref object IdPairs);
        /// <summary>Specifies the Collection object that stores the Layer objects in the drawing.</summary>
        /// <remarks>Read-only</remarks>
        AcadLayers Layers { [DispId(7)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>Specifies the Collection object that stores the UCS objects in the drawing.</summary>
        /// <remarks>Read-only</remarks>
        AcadUCSs UserCoordinateSystems { [DispId(12)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// This returns a late-bound IDispatch object, and the caller must cast it to the expected
        /// type.
        /// </summary>
        [DispId(0x13)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object ObjectIdToObject([In] long ObjectID);
        /// <summary>Specifies the Layer object that is current for the drawing.</summary>
        AcadLayer ActiveLayer
        {
            // The getter and setter share one DispId because COM tells them apart by invoke kind,
            // not by id.
            [DispId(0x18)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(0x18)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        /// <summary>Specifies the ucs that is current for the drawing.</summary>
        AcadUCS ActiveUCS
        {
            [DispId(0x1c)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(0x1c)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        /// <summary>Specifies the paper space viewport that is active for the drawing.</summary>
        AcadPViewport ActivePViewport
        {
            [DispId(30)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(30)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        /// <summary>Specifies the space (model or paper) that is active for the drawing.</summary>
        AcActiveSpace ActiveSpace
        {
            // AcActiveSpace crosses as its integer value, so that enum's member order matters
            // here.
            [DispId(0x1f)]
            get;
            [DispId(0x1f)]
            [param: In]
            set;
        }
        /// <summary>Specifies the collection object that stores the selection set objects in the drawing.</summary>
        AcadSelectionSets SelectionSets { [DispId(0x20)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>Specifies the full document name.</summary>
        string FullName { [DispId(0x22)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>Specifies the document name.</summary>
        string Name { [DispId(0x23)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>Specifies the space (paper or model) that is active for the drawing.</summary>
        bool MSpace
        {
            [DispId(40)]
            get;
            [DispId(40)]
            [param: In]
            set;
        }
        /// <summary>Specifies the Utility object of the document.</summary>
        /// <remarks>Read-only</remarks>
        AcadUtility Utility { [DispId(0x29)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x2b)]
        void AuditInfo([In] bool FixErr);
        [DispId(0x31)]
        void Wblock([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] [MarshalAs(UnmanagedType.Interface)] AcadSelectionSet SelectionSet);
        [DispId(50)]
        void PurgeAll();
        /// <summary>
        /// This returns a VARIANT whose runtime type depends on the variable asked for.
        /// </summary>
        [DispId(0x33)]
        [return: MarshalAs(UnmanagedType.Struct)]
        dynamic GetVariable([In] [MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// AcRegenType is passed as an integer, so its member order decides which viewports
        /// regenerate.
        /// </summary>
        [DispId(0x36)]
        void Regen([In] AcRegenType WhichViewports);
        /// <summary>Specifies the document window width.</summary>
        int Width
        {
            [DispId(60)]
            get;
            [DispId(60)]
            [param: In]
            set;
        }
        /// <summary>Specifies the document window height.</summary>
        int Height
        {
            [DispId(0x3d)]
            get;
            [DispId(0x3d)]
            [param: In]
            set;
        }
        /// <summary>Represents the current AutoCAD application.</summary>
        AcadApplication Application { [DispId(0x42)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
