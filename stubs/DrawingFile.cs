// Stand-in for AutoCAD: the drawing file that DocumentManager.Open, InsertBlock and Wblock read and
// write, a plain text format in place of DWG (see README, "AutoCAD stand-in"):
//   LAYER <name> [LOCKED]
//   BLOCK <name> <x,y,z>   ... END          a definition with its base point
//   CONST <tag> <text>                       inside a BLOCK: a constant attribute
//   LINE <layer> <x,y,z> <x,y,z>
//   CIRCLE <layer> <x,y,z> <radius>
//   INSERT <layer> <block> <x,y,z> <rotation> <xs,ys,zs>
//   ATTRIB <tag> <text>                      an attribute of the INSERT above it
// Records outside BLOCK ... END are model space; '#' starts a comment; angles are in degrees.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    internal static class DrawingFile
    {
        internal static void Read(string path, Database database)
        {
            var owner = database.ModelSpace;
            BlockReference lastInsert = null;
            int number = 0;
            foreach (var raw in File.ReadAllLines(path))
            {
                number++;
                var line = raw.Split('#')[0].Trim();
                if (line == "") continue;
                var f = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                string rest = f.Length > 2 ? string.Join(" ", f.Skip(2)) : "";
                try
                {
                    switch (f[0])
                    {
                        case "LAYER":
                            database.AddLayer(f[1]).Lock = f.Length > 2 && f[2] == "LOCKED";
                            break;
                        case "BLOCK":
                            owner = database.AddBlock(f[1]);
                            owner.BasePoint = Utility.ParsePoint(f[2]);
                            break;
                        case "END":
                            owner = database.ModelSpace;
                            break;
                        case "CONST":
                            owner.Constants.Add(database.Register(new AttributeReference { TagString = f[1], TextString = rest }));
                            break;
                        case "LINE":
                            owner.Append(new Line { StartPoint = Utility.ParsePoint(f[2]), EndPoint = Utility.ParsePoint(f[3]) }, f[1]);
                            break;
                        case "CIRCLE":
                            owner.Append(new Circle { Center = Utility.ParsePoint(f[2]), Radius = Number(f[3]) }, f[1]);
                            break;
                        case "INSERT":
                            var scale = Utility.ParsePoint(f[5]);
                            lastInsert = owner.Append(new BlockReference
                            {
                                Definition = database.AddBlock(f[2]),
                                Position = Utility.ParsePoint(f[3]),
                                rotation = Number(f[4]) * Math.PI / 180,
                                xScale = scale.X,
                                yScale = scale.Y,
                                zScale = scale.Z,
                            }, f[1]);
                            break;
                        case "ATTRIB":
                            lastInsert.Attributes.Add(database.Register(new AttributeReference { TagString = f[1], TextString = rest, LayerName = lastInsert.LayerName }));
                            break;
                        default:
                            throw new FormatException("unknown record " + f[0]);
                    }
                }
                catch (System.Exception e)
                {
                    throw new FormatException($"{path}({number}): {e.Message}", e);
                }
            }
        }

        /// <summary>Writes the entities as model space, with every definition and layer they need.</summary>
        internal static void Write(string path, Database database, IEnumerable<Entity> entities)
        {
            var modelSpace = entities.ToList();
            var blocks = new List<BlockTableRecord>();
            foreach (var reference in modelSpace.OfType<BlockReference>()) AddNeeded(reference.Definition, blocks);
            var layers = blocks.SelectMany(b => b.Entities).Concat(modelSpace).Select(e => e.Layer).Prepend("0").Distinct();
            using (var writer = new StreamWriter(path))
            {
                foreach (var layer in layers.Select(database.GetLayer))
                    writer.WriteLine("LAYER " + layer.Name + (layer.Lock ? " LOCKED" : ""));
                foreach (var block in blocks)
                {
                    writer.WriteLine($"BLOCK {block.Name} {Entity.Format(block.BasePoint)}");
                    foreach (var constant in block.Constants) writer.WriteLine($"CONST {constant.TagString} {constant.TextString}");
                    foreach (var entity in block.Entities) entity.Write(writer);
                    writer.WriteLine("END");
                }
                foreach (var entity in modelSpace) entity.Write(writer);
            }
        }

        /// <summary>Nested definitions first, so each BLOCK names only definitions written before it.</summary>
        private static void AddNeeded(BlockTableRecord block, List<BlockTableRecord> blocks)
        {
            if (blocks.Contains(block)) return;
            foreach (var reference in block.Entities.OfType<BlockReference>()) AddNeeded(reference.Definition, blocks);
            blocks.Add(block);
        }

        /// <summary>
        /// The file's model space as a definition named after the file, with the definitions and
        /// layers it needs; a definition of that name already in the drawing is used as it is.
        /// </summary>
        internal static BlockTableRecord ImportAsBlock(Database database, string path)
        {
            var name = Path.GetFileNameWithoutExtension(path);
            var existing = database.FindBlock(name);
            if (existing != null) return existing;
            var source = new Database();
            Read(path, source);
            foreach (var layer in source.Layers.Where(l => database.FindLayer(l.Name) == null))
                database.AddLayer(layer.Name).Lock = layer.Lock;
            foreach (var block in source.Blocks.Where(b => !b.IsLayout && database.FindBlock(b.Name) == null).ToList())
                database.AddBlock(block.Name);
            foreach (var block in source.Blocks.Where(b => !b.IsLayout))
            {
                var target = database.GetBlock(block.Name);
                if (target.Count > 0 || target.Constants.Count > 0) continue;
                target.BasePoint = block.BasePoint;
                target.Constants.AddRange(block.Constants.Select(c => database.Register(c.CopyDetached())));
                foreach (var entity in block.Entities) entity.CloneInto(target);
            }
            var definition = database.AddBlock(name);
            foreach (var entity in source.ModelSpace.Entities) entity.CloneInto(definition);
            return definition;
        }

        private static double Number(string text) => double.Parse(text, CultureInfo.InvariantCulture);
    }
}
