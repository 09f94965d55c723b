// Stand-in for AutoCAD: Autodesk.AutoCAD.ApplicationServices, the application, its documents and the
// COM collections, utility and command line (standard input and output) the add-in calls
// (see README, "AutoCAD stand-in").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AutoCAD;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        private static ComApplication application;
        private static Form mainWindow;

        /// <summary>The in-process COM application.</summary>
        public static object AcadApplication => application ?? (application = new ComApplication());

        /// <summary>AutoCAD's main window: a real window, shown by the host example, hidden otherwise.</summary>
        public static Form MainWindow
        {
            get
            {
                if (mainWindow == null || mainWindow.IsDisposed)
                    mainWindow = new Form { Text = "AutoCAD stand-in", Width = 1024, Height = 768 };
                return mainWindow;
            }
        }
    }

    namespace Core
    {
        public static class Application
        {
            public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
        }
    }

    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; private set; }

        /// <summary>Opens a drawing file, or a new empty drawing for no name, and makes it active.</summary>
        public Document Open(string fileName)
        {
            var database = new Database();
            if (!string.IsNullOrEmpty(fileName)) DrawingFile.Read(fileName, database);
            MdiActiveDocument = new Document(database, string.IsNullOrEmpty(fileName) ? "Drawing1.dwg" : Path.GetFullPath(fileName));
            return MdiActiveDocument;
        }
    }

    public class ComApplication : AcadApplication
    {
        /// <summary>Without an open drawing, the one that ACAD_DRAWING names is opened, or an empty one.</summary>
        public AcadDocument ActiveDocument =>
            Core.Application.DocumentManager.MdiActiveDocument ?? Core.Application.DocumentManager.Open(Environment.GetEnvironmentVariable("ACAD_DRAWING"));
        public long HWND => Application.MainWindow.Handle.ToInt64();
        /// <summary>
        /// This stub always gives this fixed value, while AutoCAD reports the running release;
        /// GetInterfaceObject builds its color ProgID from the first two characters of it.
        /// </summary>
        public string Version => "22.0";

        /// <summary>Redraws AutoCAD's screen; the stand-in draws nothing.</summary>
        public void Update() { }

        /// <summary>
        /// In this stub only the view height (ViewSize) changes, sized so the window fits the main
        /// window's aspect ratio; AutoCAD also centres the view on the window. For example, a 200
        /// by 50 window in the 1024 by 768 main window gives max(50, 200 / 1.333) = 150.
        /// </summary>
        public void ZoomWindow(object LowerLeft, object UpperRight)
        {
            Point3d min = Point3d.FromArray(LowerLeft), max = Point3d.FromArray(UpperRight);
            var document = (Document)ActiveDocument;
            double aspect = (double)document.Width / document.Height;
            document.ViewSize = Math.Max(Math.Abs(max.Y - min.Y), Math.Abs(max.X - min.X) / aspect);
        }

        /// <summary>
        /// This stub ignores ScaleType and always divides the current view size by Magnify, as
        /// acZoomScaledRelative does; AutoCAD treats acZoomScaledAbsolute relative to the drawing
        /// limits instead.
        /// </summary>
        public void ZoomScaled(double Magnify, AcZoomScaleType ScaleType)
        {
            ((Document)ActiveDocument).ViewSize /= Magnify;
        }

        public dynamic GetInterfaceObject(string ProgID)
        {
            // This stub serves only the AcCmColor ProgID for its own version, whereas AutoCAD
            // loads any registered ProgID.
            if (ProgID != "AutoCAD.AcCmColor." + Version.Substring(0, 2)) throw new System.Runtime.InteropServices.COMException("Problem in loading application: " + ProgID);
            return new AcCmColor();
        }
    }

    public class AcCmColor : AcadAcCmColor
    {
        internal int Red, Green, Blue;
        public void SetRGB(int Red, int Green, int Blue) { this.Red = Red; this.Green = Green; this.Blue = Blue; }
    }

    public class Document : AcadDocument
    {
        private readonly SelectionSetCollection selectionSets = new SelectionSetCollection();
        private readonly Utility utility;

        internal Document(Database database, string fullName)
        {
            Database = database;
            FullName = fullName;
            utility = new Utility(this);
        }

        public Database Database { get; }
        public string FullName { get; }
        public string Name => Path.GetFileName(FullName);
        internal double ViewSize = 100;

        public AcadModelSpace ModelSpace => Database.ModelSpace;
        public AcadBlocks Blocks => new BlockCollection(Database);
        public AcadLayers Layers => new LayerCollection(Database);
        public AcadUCSs UserCoordinateSystems => new UcsCollection(Database);
        public AcadSelectionSets SelectionSets => selectionSets;
        public AcadUtility Utility => utility;
        public AcadApplication Application => (AcadApplication)ApplicationServices.Application.AcadApplication;

        public AcadLayer ActiveLayer
        {
            get => Database.ActiveLayer;
            set => Database.ActiveLayer = (LayerTableRecord)value;
        }

        public AcadUCS ActiveUCS
        {
            get => Database.ActiveUcs;
            set => Database.ActiveUcs = (UcsTableRecord)value;
        }

        /// <summary>The stand-in has model space only, so there is no paper space viewport.</summary>
        public AcadPViewport ActivePViewport { get => null; set { } }
        public AcActiveSpace ActiveSpace { get; set; } = AcActiveSpace.acModelSpace;
        public bool MSpace { get; set; }

        public int Width
        {
            get => ApplicationServices.Application.MainWindow.Width;
            set => ApplicationServices.Application.MainWindow.Width = value;
        }

        public int Height
        {
            get => ApplicationServices.Application.MainWindow.Height;
            set => ApplicationServices.Application.MainWindow.Height = value;
        }

        /// <summary>Copies entities, unchanged, into owner (or their own owner) and returns the copies in order.</summary>
        public object CopyObjects(object Objects, object Owner, ref object IdPairs)
        {
            // This stub leaves IdPairs untouched, whereas AutoCAD fills it with the pairs of
            // source and copy ids.
            var target = Owner as BlockTableRecord;
            return ((IEnumerable)Objects).Cast<Entity>().Select(e => (object)e.CloneInto(target ?? e.Owner)).ToArray();
        }

        public object ObjectIdToObject(long ObjectID) =>
            Database.Objects.TryGetValue(ObjectID, out var obj) ? obj : throw new Exception(ErrorStatus.KeyNotFound);

        /// <summary>The in-memory drawing keeps no damaged records, so the audit finds nothing to fix.</summary>
        public void AuditInfo(bool FixErr) { }

        /// <summary>Writes a drawing file with the set's entities and the definitions and layers they need.</summary>
        public void Wblock(string FileName, AcadSelectionSet SelectionSet) =>
            DrawingFile.Write(FileName, Database, SelectionSet.Cast<Entity>());

        public void PurgeAll() => Database.PurgeAll();

        public dynamic GetVariable(string Name)
        {
            switch (Name.ToUpperInvariant())
            {
                case "UCSNAME": return Database.ActiveUcs?.Name ?? "";
                case "WORLDUCS": return (short)(Database.ActiveUcs == null || Database.ActiveUcs.IsWorld ? 1 : 0);
                case "VIEWSIZE": return ViewSize;
                // This stub knows only these three variables, whereas AutoCAD answers for every
                // system variable.
                default: throw new ArgumentException("Unknown system variable: " + Name);
            }
        }

        /// <summary>Regenerates the drawing's display; the stand-in draws nothing.</summary>
        public void Regen(AcRegenType WhichViewports) { }
    }

    public class BlockCollection : AcadBlocks
    {
        private readonly Database database;
        internal BlockCollection(Database database) { this.database = database; }

        public int Count => database.Blocks.Count;
        public AcadBlock Item(object Index) => Index is string name ? database.GetBlock(name) : database.Blocks[Convert.ToInt32(Index)];

        /// <summary>Returns the existing definition, as it is, when the name is taken; an empty name throws.</summary>
        public AcadBlock Add(object InsertionPoint, string Name)
        {
            if (string.IsNullOrEmpty(Name)) throw new Exception(ErrorStatus.InvalidInput);
            var block = database.FindBlock(Name);
            if (block != null) return block;
            block = database.AddBlock(Name);
            block.Origin = InsertionPoint;
            return block;
        }

        public IEnumerator GetEnumerator() => database.Blocks.ToArray().GetEnumerator();
    }

    public class LayerCollection : AcadLayers
    {
        private readonly Database database;
        internal LayerCollection(Database database) { this.database = database; }

        public AcadLayer Add(string Name) => database.AddLayer(Name);
        public AcadLayer Item(object Index) => Index is string name ? database.GetLayer(name) : database.Layers[Convert.ToInt32(Index)];
        public IEnumerator GetEnumerator() => database.Layers.ToArray().GetEnumerator();
    }

    public class UcsCollection : AcadUCSs
    {
        private readonly Database database;
        internal UcsCollection(Database database) { this.database = database; }

        /// <summary>Adds a UCS from its origin and two axis points; an existing name is redefined.</summary>
        public AcadUCS Add(object Origin, object XAxisPoint, object YAxisPoint, string Name)
        {
            Point3d origin = Point3d.FromArray(Origin), xPoint = Point3d.FromArray(XAxisPoint), yPoint = Point3d.FromArray(YAxisPoint);
            var x = new Vector3d(xPoint.X - origin.X, xPoint.Y - origin.Y, xPoint.Z - origin.Z).GetNormal();
            var z = x.CrossProduct(new Vector3d(yPoint.X - origin.X, yPoint.Y - origin.Y, yPoint.Z - origin.Z)).GetNormal();
            var ucs = database.Ucss.FirstOrDefault(u => u.Name == Name);
            if (ucs == null)
            {
                ucs = database.Register(new UcsTableRecord { Name = Name });
                database.Ucss.Add(ucs);
            }
            ucs.Origin = origin;
            ucs.Xaxis = x;
            ucs.Zaxis = z;
            ucs.Yaxis = z.CrossProduct(x);
            return ucs;
        }
    }

    public class SelectionSetCollection : AcadSelectionSets
    {
        internal readonly List<SelectionSet> Sets = new List<SelectionSet>();

        /// <summary>A name in use throws.</summary>
        public AcadSelectionSet Add(string Name)
        {
            if (Sets.Any(s => s.Name == Name)) throw new Exception(ErrorStatus.DuplicateRecordName);
            var set = new SelectionSet(this, Name);
            Sets.Add(set);
            return set;
        }
    }

    public class SelectionSet : AcadSelectionSet
    {
        private readonly SelectionSetCollection owner;
        private readonly List<Entity> items = new List<Entity>();

        internal SelectionSet(SelectionSetCollection owner, string name) { this.owner = owner; Name = name; }

        internal string Name { get; }
        public int Count => items.Count;
        public IEnumerator GetEnumerator() => items.ToArray().GetEnumerator();

        public void AddItems(object Items)
        {
            foreach (Entity entity in (IEnumerable)Items)
                if (!items.Contains(entity)) items.Add(entity);
        }

        /// <summary>An item that is not in the set throws.</summary>
        public void RemoveItems(object Objects)
        {
            foreach (Entity entity in (IEnumerable)Objects)
                if (!items.Remove(entity)) throw new Exception(ErrorStatus.KeyNotFound);
        }

        public void Clear() => items.Clear();

        public void Highlight(bool bFlag) => items.ForEach(e => e.Highlight(bFlag));

        /// <summary>Reads a window "x1,y1 x2,y2" in the active UCS and adds every visible model-space entity inside it.</summary>
        public void SelectOnScreen()
        {
            var document = Core.Application.DocumentManager.MdiActiveDocument;
            Console.Write(Environment.NewLine + "Select objects (window x1,y1 x2,y2): ");
            var line = Console.ReadLine()?.Trim();
            if (string.IsNullOrEmpty(line)) return;
            var corners = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(Utility.ParsePoint).ToArray();
            if (corners.Length != 2) throw new Exception(ErrorStatus.UserBreak);
            var toUcs = Utility.ToWorld(document.Database).Inverse();
            foreach (var entity in document.Database.ModelSpace.Entities.Where(e => e.Visible))
            {
                var extents = new Extents();
                entity.AddExtents(Matrix3d.Identity, extents);
                if (extents.IsEmpty) continue;
                var inside = new[] { extents.Min.X, extents.Max.X }.SelectMany(x => new[] { extents.Min.Y, extents.Max.Y }, (x, y) => toUcs.Transform(new Point3d(x, y, 0)))
                    .All(p => p.X >= Math.Min(corners[0].X, corners[1].X) && p.X <= Math.Max(corners[0].X, corners[1].X)
                           && p.Y >= Math.Min(corners[0].Y, corners[1].Y) && p.Y <= Math.Max(corners[0].Y, corners[1].Y));
                if (inside && !items.Contains(entity)) items.Add(entity);
            }
        }

        /// <summary>Deletes every item not erased yet, then empties the set.</summary>
        public void Erase()
        {
            foreach (var entity in items.Where(e => !e.IsErased).ToList()) entity.Delete();
            items.Clear();
        }

        public void Delete() => owner.Sets.Remove(this);
    }

    /// <summary>AutoCAD's utility object; its questions are asked on standard output and answered on standard input.</summary>
    public class Utility : AcadUtility
    {
        private readonly Document document;
        private string[] keywords = new string[0];

        internal Utility(Document document) { this.document = document; }

        public dynamic PolarPoint(object Point, double Angle, double Distance)
        {
            var p = Point3d.FromArray(Point);
            return new[] { p.X + Distance * Math.Cos(Angle), p.Y + Distance * Math.Sin(Angle), p.Z };
        }

        /// <summary>
        /// In this stub every unit other than radians gives plain decimal degrees, whereas AutoCAD
        /// writes grads, degrees-minutes-seconds and surveyor units in their own notation.
        /// </summary>
        public string AngleToString(double Angle, AcAngleUnits Unit, int precision) =>
            Math.Round(Unit == AcAngleUnits.acRadians ? Angle : Angle * 180 / Math.PI, precision).ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// This stub ignores Bits, so an empty reply is always accepted, whereas in AutoCAD bit 1
        /// of Bits refuses an empty reply.
        /// </summary>
        public void InitializeUserInput(int Bits, object KeyWordList) =>
            keywords = (KeyWordList as string ?? "").Split((char[])null, StringSplitOptions.RemoveEmptyEntries);

        /// <summary>A keyword is returned, an empty line gives "", anything else throws.</summary>
        public string GetKeyword(object Prompt)
        {
            Console.Write(Prompt);
            var line = Console.ReadLine()?.Trim() ?? "";
            var allowed = keywords;
            keywords = new string[0];
            if (line == "") return "";
            // In this stub only the whole keyword matches, whereas AutoCAD also accepts the short
            // form marked by a keyword's capital letters.
            return allowed.FirstOrDefault(k => string.Equals(k, line, StringComparison.OrdinalIgnoreCase)) ?? throw new Exception(ErrorStatus.InvalidInput);
        }

        /// <summary>Reads "x,y[,z]" in the active UCS and returns it in world coordinates; an empty or bad line throws.</summary>
        public dynamic GetPoint(object Point, object Prompt)
        {
            Console.Write(Prompt);
            return ToWorld(document.Database).Transform(ParsePoint(Console.ReadLine())).ToArray();
        }

        public dynamic TranslateCoordinates(object Point, AcCoordinateSystem FromCoordSystem, AcCoordinateSystem ToCoordSystem, int Displacement)
        {
            var toWorld = ToWorld(document.Database);
            // This stub tells only acUCS apart and takes every other system, such as display or
            // paper space coordinates, as world, whereas AutoCAD converts each of them.
            var m = (FromCoordSystem == AcCoordinateSystem.acUCS ? toWorld : Matrix3d.Identity).PreMultiplyBy(ToCoordSystem == AcCoordinateSystem.acUCS ? toWorld.Inverse() : Matrix3d.Identity);
            var p = Point3d.FromArray(Point);
            if (Displacement != 0)
            {
                var origin = m.Transform(new Point3d(0, 0, 0));
                var moved = m.Transform(p);
                return new[] { moved.X - origin.X, moved.Y - origin.Y, moved.Z - origin.Z };
            }
            return m.Transform(p).ToArray();
        }

        public void Prompt(string Message) => Console.Write(Message);

        internal static Matrix3d ToWorld(Database database) => database.ActiveUcs?.ToWorld ?? Matrix3d.Identity;

        internal static Point3d ParsePoint(string text)
        {
            var parts = (text ?? "").Split(',');
            if (parts.Length < 2 || parts.Length > 3) throw new Exception(ErrorStatus.UserBreak);
            var values = parts.Select(p => double.Parse(p.Trim(), CultureInfo.InvariantCulture)).ToArray();
            return new Point3d(values[0], values[1], values.Length > 2 ? values[2] : 0);
        }
    }
}
