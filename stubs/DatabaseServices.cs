// Stand-in for AutoCAD: Autodesk.AutoCAD.DatabaseServices, an in-memory drawing. Each object is at
// once the .NET object and the COM object the add-in sees (see README, "AutoCAD stand-in").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct ObjectId
    {
        public ObjectId(IntPtr value) { Handle = value.ToInt64(); }
        internal ObjectId(long value) { Handle = value; }
        internal long Handle { get; }
    }

    public enum OpenMode { ForRead = 0, ForWrite = 1, ForNotify = 2 }

    public class ObjectIdCollection : IEnumerable<ObjectId>
    {
        private readonly List<ObjectId> ids = new List<ObjectId>();
        public void Add(ObjectId id) => ids.Add(id);
        public IEnumerator<ObjectId> GetEnumerator() => ids.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => ids.GetEnumerator();
    }

    public class IdMapping { }

    public class DBObject
    {
        public long ObjectID { get; internal set; }
        public ObjectId Id => new ObjectId(ObjectID);
        public bool IsErased { get; internal set; }
        public Database Database { get; internal set; }

        internal virtual void EraseNow() => IsErased = true;
    }

    public class ObjectOverrule : Overrule
    {
        public virtual void Erase(DBObject dbObject, bool erasing)
        {
            if (erasing) dbObject.EraseNow();
        }
    }

    /// <summary>World extents of entities, grown point by point.</summary>
    internal class Extents
    {
        internal Point3d Min = new Point3d(double.MaxValue, double.MaxValue, double.MaxValue);
        internal Point3d Max = new Point3d(double.MinValue, double.MinValue, double.MinValue);
        internal bool IsEmpty => Min.X > Max.X;

        internal void Add(Point3d p)
        {
            Min = new Point3d(Math.Min(Min.X, p.X), Math.Min(Min.Y, p.Y), Math.Min(Min.Z, p.Z));
            Max = new Point3d(Math.Max(Max.X, p.X), Math.Max(Max.Y, p.Y), Math.Max(Max.Z, p.Z));
        }

        internal void Add(Point3d center, double rx, double ry, double rz)
        {
            Add(new Point3d(center.X - rx, center.Y - ry, center.Z - rz));
            Add(new Point3d(center.X + rx, center.Y + ry, center.Z + rz));
        }
    }

    public abstract class Entity : DBObject, global::AutoCAD.AcadEntity
    {
        internal string LayerName = "0";
        private bool visible = true;
        internal BlockTableRecord Owner;

        public abstract string ObjectName { get; }
        internal bool IsHighlighted { get; private set; }

        public string Layer
        {
            get => LayerName;
            set
            {
                if (value == LayerName) return;
                CheckWritable();
                LayerName = Database.GetLayer(value).Name;
            }
        }

        public bool Visible
        {
            get => visible;
            set
            {
                if (value == visible) return;
                CheckWritable();
                visible = value;
            }
        }

        public void Highlight(bool HighlightFlag) => IsHighlighted = HighlightFlag;

        /// <summary>Redraws the entity in AutoCAD; the stand-in draws nothing.</summary>
        public void Update() { }

        public void Move(object FromPoint, object ToPoint)
        {
            Point3d from = Point3d.FromArray(FromPoint), to = Point3d.FromArray(ToPoint);
            TransformBy(Matrix3d.Displacement(new Vector3d(to.X - from.X, to.Y - from.Y, to.Z - from.Z)));
        }

        public void Rotate(object BasePoint, double RotationAngle) => TransformBy(Matrix3d.RotationZ(RotationAngle, Point3d.FromArray(BasePoint)));

        public void ScaleEntity(object BasePoint, double ScaleFactor) =>
            TransformBy(Matrix3d.Scaling(ScaleFactor, ScaleFactor, ScaleFactor, Point3d.FromArray(BasePoint)));

        public void TransformBy(Matrix3d transform)
        {
            CheckWritable();
            Transform(transform);
        }

        /// <summary>Erases the entity, through a registered erase overrule while overruling is on.</summary>
        public void Delete()
        {
            CheckWritable();
            var rule = Overrule.Find<ObjectOverrule>(this);
            if (rule != null) rule.Erase(this, true); else EraseNow();
        }

        internal override void EraseNow()
        {
            Owner?.Entities.Remove(this);
            base.EraseNow();
        }

        internal void CheckWritable()
        {
            if (IsErased) throw new Exception(ErrorStatus.WasErased);
            if (Database.GetLayer(LayerName).Lock) throw new Exception(ErrorStatus.OnLockedLayer);
        }

        internal abstract void Transform(Matrix3d m);

        internal abstract void AddExtents(Matrix3d m, Extents extents);

        internal abstract void Write(TextWriter writer);

        /// <summary>A copy appended to owner, which may belong to another drawing.</summary>
        internal Entity CloneInto(BlockTableRecord owner)
        {
            var copy = (Entity)MemberwiseClone();
            copy.IsErased = false;
            copy.IsHighlighted = false;
            copy.LayerName = owner.Database.AddLayer(LayerName).Name;
            copy.CopyParts(owner.Database);
            return owner.Append(copy);
        }

        internal virtual void CopyParts(Database target) { }

        internal static double ScaleOf(Matrix3d m) => m.CoordinateSystem3d.Xaxis.Length;

        internal static string Format(Point3d p) => Format(p.X) + "," + Format(p.Y) + "," + Format(p.Z);

        internal static string Format(double d) => d.ToString("R", CultureInfo.InvariantCulture);
    }

    public class Line : Entity
    {
        internal Point3d StartPoint, EndPoint;
        public override string ObjectName => "AcDbLine";

        internal override void Transform(Matrix3d m)
        {
            StartPoint = m.Transform(StartPoint);
            EndPoint = m.Transform(EndPoint);
        }

        internal override void AddExtents(Matrix3d m, Extents extents)
        {
            extents.Add(m.Transform(StartPoint));
            extents.Add(m.Transform(EndPoint));
        }

        internal override void Write(TextWriter writer) => writer.WriteLine($"LINE {Layer} {Format(StartPoint)} {Format(EndPoint)}");
    }

    public class Circle : Entity
    {
        internal Point3d Center;
        internal double Radius;
        public override string ObjectName => "AcDbCircle";

        internal override void Transform(Matrix3d m)
        {
            Center = m.Transform(Center);
            Radius *= ScaleOf(m);
        }

        /// <summary>The circle's plane is XY: under m it becomes an ellipse with these half-extents.</summary>
        internal override void AddExtents(Matrix3d m, Extents extents) => extents.Add(m.Transform(Center),
            Radius * Math.Sqrt(m[0, 0] * m[0, 0] + m[0, 1] * m[0, 1]),
            Radius * Math.Sqrt(m[1, 0] * m[1, 0] + m[1, 1] * m[1, 1]),
            Radius * Math.Sqrt(m[2, 0] * m[2, 0] + m[2, 1] * m[2, 1]));

        internal override void Write(TextWriter writer) => writer.WriteLine($"CIRCLE {Layer} {Format(Center)} {Format(Radius)}");
    }

    /// <summary>The torus that AddTorus makes.</summary>
    public class Solid3d : Entity, global::AutoCAD.Acad3DSolid
    {
        internal Point3d Center;
        internal double TorusRadius, TubeRadius;
        public override string ObjectName => "AcDb3dSolid";
        public dynamic Position => Center.ToArray();
        public global::AutoCAD.AcadAcCmColor TrueColor { get; set; }

        internal override void Transform(Matrix3d m)
        {
            double scale = ScaleOf(m);
            Center = m.Transform(Center);
            TorusRadius *= scale;
            TubeRadius *= scale;
        }

        internal override void AddExtents(Matrix3d m, Extents extents) =>
            extents.Add(m.Transform(Center), (TorusRadius + TubeRadius) * ScaleOf(m), (TorusRadius + TubeRadius) * ScaleOf(m), TubeRadius * ScaleOf(m));

        /// <summary>The drawing file has no solids: a torus is not written.</summary>
        internal override void Write(TextWriter writer) { }
    }

    /// <summary>An attribute of a reference, or a constant attribute of a definition.</summary>
    public class AttributeReference : Entity, global::AutoCAD.AcadAttributeReference
    {
        public override string ObjectName => "AcDbAttribute";
        public string TagString { get; set; }
        public string TextString { get; set; }

        /// <summary>
        /// In this stub an attribute has no position, so transforms and extents leave it alone; in
        /// AutoCAD an attribute reference has its own text geometry, which moves with its block
        /// reference and counts in its extents.
        /// </summary>
        internal override void Transform(Matrix3d m) { }

        internal override void AddExtents(Matrix3d m, Extents extents) { }

        internal override void Write(TextWriter writer) => writer.WriteLine($"ATTRIB {TagString} {TextString}");

        internal AttributeReference CopyDetached() => new AttributeReference { TagString = TagString, TextString = TextString };
    }

    public class BlockReference : Entity, global::AutoCAD.AcadBlockReference
    {
        internal Autodesk.AutoCAD.DatabaseServices.BlockTableRecord Definition;
        internal Point3d Position;
        internal double rotation, xScale = 1, yScale = 1, zScale = 1;
        internal List<AttributeReference> Attributes = new List<AttributeReference>();

        public override string ObjectName => "AcDbBlockReference";

        /// <summary>Setting the name points the reference at that other definition.</summary>
        public string Name
        {
            get => Definition.Name;
            set
            {
                var definition = Database.GetBlock(value);
                CheckWritable();
                Definition = definition;
            }
        }

        public dynamic InsertionPoint
        {
            get => Position.ToArray();
            set { CheckWritable(); Position = Point3d.FromArray(value); }
        }

        public double Rotation { get => rotation; set { CheckWritable(); rotation = value; } }
        public double XScaleFactor { get => xScale; set { CheckWritable(); xScale = value; } }
        public double YScaleFactor { get => yScale; set { CheckWritable(); yScale = value; } }
        public double ZScaleFactor { get => zScale; set { CheckWritable(); zScale = value; } }

        public bool HasAttributes => Attributes.Count > 0 || Definition.Constants.Count > 0;
        public dynamic GetAttributes() => Attributes.ToArray<object>();
        public dynamic GetConstantAttributes() => Definition.Constants.ToArray<object>();

        public ObjectId BlockTableRecord
        {
            get => Definition.Id;
            set { CheckWritable(); Definition = (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)Database.Objects[value.Handle]; }
        }

        /// <summary>translate(insertion) · rotate-Z(rotation) · scale · translate(−definition origin).</summary>
        public Matrix3d BlockTransform => Placement * Matrix3d.Displacement(new Vector3d(-Definition.BasePoint.X, -Definition.BasePoint.Y, -Definition.BasePoint.Z));

        private Matrix3d Placement =>
            Matrix3d.Displacement(new Vector3d(Position.X, Position.Y, Position.Z))
            * Matrix3d.RotationZ(rotation, new Point3d(0, 0, 0))
            * Matrix3d.Scaling(xScale, yScale, zScale, new Point3d(0, 0, 0));

        /// <summary>Copies of the definition's entities, transformed and added to this reference's owner.</summary>
        public dynamic Explode()
        {
            var transform = BlockTransform;
            var parts = new List<object>();
            foreach (var entity in Definition.Entities.ToList())
            {
                var part = entity.CloneInto(Owner);
                part.Transform(transform);
                parts.Add(part);
            }
            return parts.ToArray();
        }

        public void GetBoundingBox(out object MinPoint, out object MaxPoint)
        {
            var extents = new Extents();
            AddExtents(Matrix3d.Identity, extents);
            if (extents.IsEmpty) throw new Exception(ErrorStatus.InvalidInput);
            MinPoint = extents.Min.ToArray();
            MaxPoint = extents.Max.ToArray();
        }

        /// <summary>Sets insertion, rotation and scales from transform · BlockTransform.</summary>
        internal override void Transform(Matrix3d m)
        {
            var cs = (m * Placement).CoordinateSystem3d;
            Position = cs.Origin;
            rotation = Math.Atan2(cs.Xaxis.Y, cs.Xaxis.X);
            if (rotation < 0) rotation += 2 * Math.PI;
            double handedness = cs.Xaxis.CrossProduct(cs.Yaxis).DotProduct(cs.Zaxis) < 0 ? -1 : 1;
            xScale = cs.Xaxis.Length;
            yScale = cs.Yaxis.Length * handedness;
            zScale = cs.Zaxis.Length;
        }

        internal override void AddExtents(Matrix3d m, Extents extents)
        {
            var transform = m * BlockTransform;
            foreach (var entity in Definition.Entities) entity.AddExtents(transform, extents);
        }

        internal override void CopyParts(Database target)
        {
            // In this stub a copy into another drawing needs a definition of the same name there
            // already, or it throws KeyNotFound, and it uses that definition as it is; AutoCAD
            // copies the definition along with the reference.
            if (target != Database) Definition = target.GetBlock(Definition.Name);
            Attributes = Attributes.Select(a => (AttributeReference)target.Register(a.CopyDetached())).ToList();
        }

        internal override void Write(TextWriter writer)
        {
            writer.WriteLine($"INSERT {Layer} {Name} {Format(Position)} {Format(rotation * 180 / Math.PI)} {Format(new Point3d(xScale, yScale, zScale))}");
            foreach (var attribute in Attributes) attribute.Write(writer);
        }
    }

    public class BlockTableRecord : DBObject, global::AutoCAD.AcadBlock, global::AutoCAD.AcadModelSpace
    {
        private string name;
        internal Point3d BasePoint;
        internal readonly List<Entity> Entities = new List<Entity>();
        internal readonly List<AttributeReference> Constants = new List<AttributeReference>();

        internal bool IsLayout => name.StartsWith("*Model_Space") || name.StartsWith("*Paper_Space");

        /// <summary>Renaming a definition renames its references, which point at it; an empty name throws.</summary>
        public string Name
        {
            get => name;
            set
            {
                if (string.IsNullOrEmpty(value)) throw new Exception(ErrorStatus.InvalidInput);
                var other = Database?.FindBlock(value);
                if (other != null && other != this) throw new Exception(ErrorStatus.DuplicateRecordName);
                name = value;
            }
        }

        public dynamic Origin
        {
            get => BasePoint.ToArray();
            set => BasePoint = Point3d.FromArray(value);
        }

        public int Count => Entities.Count;

        public global::AutoCAD.AcadEntity Item(object Index) => Entities[Convert.ToInt32(Index)];

        IEnumerator global::AutoCAD.IAcadBlock.GetEnumerator() => Entities.ToArray().GetEnumerator();
        IEnumerator global::AutoCAD.IAcadModelSpace.GetEnumerator() => Entities.ToArray().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => Entities.ToArray().GetEnumerator();

        /// <summary>The ids of the entities, as the .NET record enumerates them.</summary>
        public IEnumerator<ObjectId> GetEnumerator() => Entities.Select(e => e.Id).ToList().GetEnumerator();

        /// <summary>A referenced definition and the layouts refuse.</summary>
        public void Delete()
        {
            if (IsLayout || Database.IsReferenced(this)) throw new Exception(ErrorStatus.CannotBeErasedByCaller);
            Database.Blocks.Remove(this);
            EraseNow();
        }

        public global::AutoCAD.Acad3DSolid AddTorus(object Center, double TorusRadius, double TubeRadius) =>
            Append(new Solid3d { Center = Point3d.FromArray(Center), TorusRadius = TorusRadius, TubeRadius = TubeRadius }, Database.ActiveLayer.Name);

        /// <summary>Inserts a definition by name, or a drawing file as a definition named after the file.</summary>
        public global::AutoCAD.AcadBlockReference InsertBlock(object InsertionPoint, string Name, double Xscale, double Yscale, double Zscale, double Rotation, object Password)
        {
            var definition = File.Exists(Name) ? DrawingFile.ImportAsBlock(Database, Name) : Database.GetBlock(Name);
            var reference = new BlockReference
            {
                Definition = definition,
                Position = Point3d.FromArray(InsertionPoint),
                rotation = Rotation,
                xScale = Xscale,
                yScale = Yscale,
                zScale = Zscale,
            };
            return Append(reference, Database.ActiveLayer.Name);
        }

        internal T Append<T>(T entity, string layer) where T : Entity
        {
            Append(entity).LayerName = Database.AddLayer(layer).Name;
            return entity;
        }

        internal T Append<T>(T entity) where T : Entity
        {
            Database.Register(entity);
            entity.Owner = this;
            Entities.Add(entity);
            return entity;
        }
    }

    public class BlockTable : DBObject
    {
        public ObjectId Add(BlockTableRecord record)
        {
            if (Database.FindBlock(record.Name) != null) throw new Exception(ErrorStatus.DuplicateRecordName);
            Database.Blocks.Add(Database.Register(record));
            return record.Id;
        }
    }

    public class LayerTableRecord : DBObject, global::AutoCAD.AcadLayer
    {
        public string Name { get; internal set; }
        public bool Lock { get; set; }
        public bool Used => Database.ActiveLayer == this || Database.Blocks.Any(b => b.Entities.Any(e => e.Layer == Name));

        /// <summary>Layer 0, the active layer and used layers refuse.</summary>
        public void Delete()
        {
            if (Name == "0" || Used) throw new Exception(ErrorStatus.CannotBeErasedByCaller);
            Database.Layers.Remove(this);
            EraseNow();
        }
    }

    /// <summary>A named UCS: origin and unit axes in world coordinates.</summary>
    public class UcsTableRecord : DBObject, global::AutoCAD.AcadUCS
    {
        public string Name { get; internal set; }
        internal Point3d Origin;
        internal Vector3d Xaxis, Yaxis, Zaxis;

        internal Matrix3d ToWorld => new Matrix3d(new[]
        {
            Xaxis.X, Yaxis.X, Zaxis.X, Origin.X,
            Xaxis.Y, Yaxis.Y, Zaxis.Y, Origin.Y,
            Xaxis.Z, Yaxis.Z, Zaxis.Z, Origin.Z,
            0, 0, 0, 1,
        });

        internal bool IsWorld => Origin.X == 0 && Origin.Y == 0 && Origin.Z == 0 && Xaxis.X == 1 && Yaxis.Y == 1 && Zaxis.Z == 1;

        public void Delete()
        {
            if (Database.ActiveUcs == this) Database.ActiveUcs = null;
            Database.Ucss.Remove(this);
            EraseNow();
        }
    }

    public class Transaction : IDisposable
    {
        private readonly Database database;
        internal Transaction(Database database) { this.database = database; }

        /// <summary>The drawing's own object; an erased one only with openErased.</summary>
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased = false)
        {
            // This stub ignores mode, so changes through an object opened ForRead succeed, whereas
            // AutoCAD throws eNotOpenForWrite for them.
            if (!database.Objects.TryGetValue(id.Handle, out var obj)) throw new Exception(ErrorStatus.KeyNotFound);
            if (obj.IsErased && !openErased) throw new Exception(ErrorStatus.WasErased);
            return obj;
        }

        /// <summary>The stand-in applies every change at once, so there is nothing to add, commit or roll back.</summary>
        public void AddNewlyCreatedDBObject(DBObject obj, bool add) { }
        public void Commit() { }
        /// <summary>
        /// In this stub Abort keeps every change made since StartTransaction, whereas AutoCAD
        /// undoes them, as it also does when a transaction is disposed without Commit.
        /// </summary>
        public void Abort() { }
        public void Dispose() { }
    }

    public class TransactionManager
    {
        private readonly Database database;
        internal TransactionManager(Database database) { this.database = database; }
        public Transaction StartTransaction() => new Transaction(database);
    }

    public class Database
    {
        private static long nextId = 1;
        internal readonly Dictionary<long, DBObject> Objects = new Dictionary<long, DBObject>();
        internal readonly List<BlockTableRecord> Blocks = new List<BlockTableRecord>();
        internal readonly List<LayerTableRecord> Layers = new List<LayerTableRecord>();
        internal readonly List<UcsTableRecord> Ucss = new List<UcsTableRecord>();
        internal LayerTableRecord ActiveLayer;
        internal UcsTableRecord ActiveUcs;
        private readonly BlockTable blockTable;

        public Database()
        {
            blockTable = Register(new BlockTable());
            AddBlock("*Model_Space");
            AddBlock("*Paper_Space");
            ActiveLayer = AddLayer("0");
        }

        public TransactionManager TransactionManager => new TransactionManager(this);
        public ObjectId BlockTableId => blockTable.Id;
        internal BlockTableRecord ModelSpace => Blocks[0];

        /// <summary>Copies the entities into the owner definition.</summary>
        public void DeepCloneObjects(ObjectIdCollection identifiers, ObjectId id, IdMapping mapping, bool deferTranslation)
        {
            // This stub ignores mapping and deferTranslation and clones each entity on its own,
            // whereas AutoCAD records every source and clone pair in mapping and points references
            // between the clones at each other.
            var owner = (BlockTableRecord)Objects[id.Handle];
            foreach (var entityId in identifiers) ((Entity)Objects[entityId.Handle]).CloneInto(owner);
        }

        internal T Register<T>(T obj) where T : DBObject
        {
            obj.ObjectID = nextId++;
            obj.Database = this;
            Objects[obj.ObjectID] = obj;
            return obj;
        }

        internal BlockTableRecord FindBlock(string name) => Blocks.FirstOrDefault(b => string.Equals(b.Name, name, StringComparison.OrdinalIgnoreCase));

        internal BlockTableRecord GetBlock(string name) => FindBlock(name) ?? throw new Exception(ErrorStatus.KeyNotFound);

        /// <summary>Returns the existing definition when the name is taken.</summary>
        internal BlockTableRecord AddBlock(string name)
        {
            var block = FindBlock(name);
            if (block != null) return block;
            block = Register(new BlockTableRecord());
            block.Name = name;
            Blocks.Add(block);
            return block;
        }

        internal bool IsReferenced(BlockTableRecord block) =>
            Blocks.Any(b => b.Entities.OfType<BlockReference>().Any(r => r.Definition == block));

        internal LayerTableRecord FindLayer(string name) => Layers.FirstOrDefault(l => string.Equals(l.Name, name, StringComparison.OrdinalIgnoreCase));

        internal LayerTableRecord GetLayer(string name) => FindLayer(name) ?? throw new Exception(ErrorStatus.KeyNotFound);

        /// <summary>Returns the existing layer when the name is taken.</summary>
        internal LayerTableRecord AddLayer(string name)
        {
            var layer = FindLayer(name);
            if (layer != null) return layer;
            layer = Register(new LayerTableRecord { Name = name });
            Layers.Add(layer);
            return layer;
        }

        /// <summary>Removes unreferenced named definitions, then unused layers other than 0 and the active one.</summary>
        internal void PurgeAll()
        {
            BlockTableRecord unused;
            while ((unused = Blocks.FirstOrDefault(b => !b.IsLayout && !IsReferenced(b))) != null) unused.Delete();
            foreach (var layer in Layers.Where(l => l.Name != "0" && !l.Used).ToList()) layer.Delete();
        }
    }

}
