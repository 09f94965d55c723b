// Stand-in for AutoCAD: the COM interop interfaces that the editor names and src/AutoCAD lacks,
// declared as the interop declares them, with only the members the editor calls
// (see README, "AutoCAD stand-in"). VARIANT values the code indexes or assigns are dynamic.
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace AutoCAD
{
    [ComImport, Guid("9A1F2A90-6C1E-4A52-8E6B-2A7C3D1B0001")]
    public interface IAcadObject { }

    [ComImport, Guid("9A1F2A90-6C1E-4A52-8E6B-2A7C3D1B0002")]
    public interface IAcadDatabase : IAcadObject { }

    [ComImport, Guid("9A1F2A90-6C1E-4A52-8E6B-2A7C3D1B0003")]
    public interface AcadDocument : IAcadDocument { }

    [ComImport, Guid("9A1F2A90-6C1E-4A52-8E6B-2A7C3D1B0004")]
    public interface AcadApplication
    {
        AcadDocument ActiveDocument { get; }
        long HWND { get; }
        string Version { get; }
        void Update();
        void ZoomWindow(object LowerLeft, object UpperRight);
        void ZoomScaled(double Magnify, AcZoomScaleType ScaleType);
        dynamic GetInterfaceObject(string ProgID);
    }

    [ComImport, Guid("9A1F2A90-6C1E-4A52-8E6B-2A7C3D1B0005")]
    public interface AcadBlocks : IEnumerable
    {
        int Count { get; }
        AcadBlock Item(object Index);
        AcadBlock Add(object InsertionPoint, string Name);
    }

    [ComImport, Guid("9A1F2A90-6C1E-4A52-8E6B-2A7C3D1B0006")]
    public interface AcadBlock : IAcadBlock { }

    [ComImport, Guid("9A1F2A90-6C1E-4A52-8E6B-2A7C3D1B0007")]
    public interface AcadModelSpace : IAcadModelSpace { }

    [ComImport, Guid("9A1F2A90-6C1E-4A52-8E6B-2A7C3D1B0008")]
    public interface AcadEntity : IAcadEntity { }

    [ComImport, Guid("9A1F2A90-6C1E-4A52-8E6B-2A7C3D1B0009")]
    public interface AcadBlockReference : AcadEntity
    {
        string Name { get; set; }
        dynamic InsertionPoint { get; set; }
        double Rotation { get; set; }
        double XScaleFactor { get; set; }
        double YScaleFactor { get; set; }
        double ZScaleFactor { get; set; }
        bool HasAttributes { get; }
        dynamic GetAttributes();
        dynamic GetConstantAttributes();
        dynamic Explode();
        void GetBoundingBox(out object MinPoint, out object MaxPoint);
    }

    [ComImport, Guid("9A1F2A90-6C1E-4A52-8E6B-2A7C3D1B000A")]
    public interface AcadAttributeReference : AcadEntity
    {
        string TagString { get; set; }
        string TextString { get; set; }
    }

    [ComImport, Guid("9A1F2A90-6C1E-4A52-8E6B-2A7C3D1B000B")]
    public interface Acad3DSolid : AcadEntity
    {
        dynamic Position { get; }
        AcadAcCmColor TrueColor { get; set; }
    }

    [ComImport, Guid("9A1F2A90-6C1E-4A52-8E6B-2A7C3D1B000C")]
    public interface AcadLayers : IEnumerable
    {
        AcadLayer Add(string Name);
        AcadLayer Item(object Index);
    }

    [ComImport, Guid("9A1F2A90-6C1E-4A52-8E6B-2A7C3D1B000D")]
    public interface AcadLayer
    {
        /// <summary>
        /// Name and Lock are read-only here, whereas the interop's AcadLayer lets both be set.
        /// </summary>
        string Name { get; }
        bool Lock { get; }
        bool Used { get; }
        void Delete();
    }

    [ComImport, Guid("9A1F2A90-6C1E-4A52-8E6B-2A7C3D1B000E")]
    public interface AcadUCSs
    {
        AcadUCS Add(object Origin, object XAxisPoint, object YAxisPoint, string Name);
    }

    [ComImport, Guid("9A1F2A90-6C1E-4A52-8E6B-2A7C3D1B000F")]
    public interface AcadUCS
    {
        void Delete();
    }

    [ComImport, Guid("9A1F2A90-6C1E-4A52-8E6B-2A7C3D1B0010")]
    public interface AcadSelectionSets
    {
        AcadSelectionSet Add(string Name);
    }

    [ComImport, Guid("9A1F2A90-6C1E-4A52-8E6B-2A7C3D1B0011")]
    public interface AcadSelectionSet : IEnumerable
    {
        int Count { get; }
        void AddItems(object Items);
        void RemoveItems(object Objects);
        void Clear();
        void Highlight(bool bFlag);
        void SelectOnScreen();
        void Erase();
        void Delete();
    }

    [ComImport, Guid("9A1F2A90-6C1E-4A52-8E6B-2A7C3D1B0012")]
    public interface AcadUtility
    {
        dynamic PolarPoint(object Point, double Angle, double Distance);
        string AngleToString(double Angle, AcAngleUnits Unit, int precision);
        void InitializeUserInput(int Bits, object KeyWordList);
        string GetKeyword(object Prompt);
        dynamic GetPoint(object Point, object Prompt);
        dynamic TranslateCoordinates(object Point, AcCoordinateSystem FromCoordSystem, AcCoordinateSystem ToCoordSystem, int Displacement);
        void Prompt(string Message);
    }

    [ComImport, Guid("9A1F2A90-6C1E-4A52-8E6B-2A7C3D1B0013")]
    public interface AcadPViewport
    {
        /// <summary>
        /// This property can only be read here, whereas the interop's AcadPViewport also lets it be
        /// set.
        /// </summary>
        bool DisplayLocked { get; }
    }

    [ComImport, Guid("9A1F2A90-6C1E-4A52-8E6B-2A7C3D1B0014")]
    public interface AcadAcCmColor
    {
        void SetRGB(int Red, int Green, int Blue);
    }
}
