using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;

namespace RENLATIA.CADTools.Tests
{
    /// <summary>
    /// A small DXF drawing that a test writes in a temporary folder and links into a stand-in
    /// document as an import instance, its layers made as the import's subcategories.
    /// </summary>
    internal sealed class LinkedCadDrawing : IDisposable
    {
        private readonly List<string> records = new List<string>();

        public string Path { get; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cadlink" + Guid.NewGuid().ToString("N") + ".dxf");

        public ImportInstance Import { get; private set; }

        public LinkedCadDrawing Text(string layer, double x, double y, string text) =>
            Add("TEXT", layer, 0, new[] { x, y }, "10", N(x), "20", N(y), "30", "0", "40", "1", "1", text);

        /// <summary>A polyline through the points (x, y pairs), closed or open.</summary>
        public LinkedCadDrawing Polyline(string layer, bool closed, params double[] xy) =>
            Add("LWPOLYLINE", layer, closed ? 1 : 0, xy);

        private LinkedCadDrawing Add(string type, string layer, int flags, double[] xy, params string[] pairs)
        {
            records.AddRange(new[] { "0", type, "8", layer });
            if (type == "LWPOLYLINE")
            {
                records.AddRange(new[] { "90", (xy.Length / 2).ToString(), "70", flags.ToString() });
                for (int i = 0; i < xy.Length; i += 2) records.AddRange(new[] { "10", N(xy[i]), "20", N(xy[i + 1]) });
            }
            records.AddRange(pairs);
            return this;
        }

        private static string N(double value) => value.ToString(CultureInfo.InvariantCulture);

        /// <summary>Writes the drawing to its path.</summary>
        public LinkedCadDrawing Write()
        {
            File.WriteAllLines(Path, new[] { "0", "SECTION", "2", "ENTITIES" }.Concat(records).Concat(new[] { "0", "ENDSEC", "0", "EOF" }));
            return this;
        }

        /// <summary>Writes the drawing and links it into the document, placed by the transform.</summary>
        public ImportInstance Link(Document doc, Transform transform)
        {
            Write();
            using (var transaction = new Transaction(doc, "link"))
            {
                transaction.Start();
                var type = doc.Add(new ElementType(doc) { Name = "drawing.dxf" });
                type.AddParameter(BuiltInParameter.RELATIVE_PATH_PARAM).Set(Path);
                Import = doc.Add(new ImportInstance(doc) { Category = new Category(new ElementId(-2000), "drawing.dxf"), Transform = transform });
                Import.ChangeTypeId(type.Id);
                for (int i = 1; i < records.Count; i += 2)
                    if (records[i - 1] == "8" && !Import.Category.SubCategories.Contains(records[i]))
                        doc.Settings.Categories.NewSubcategory(Import.Category, records[i]);
                transaction.Commit();
            }
            return Import;
        }

        /// <summary>A pick on a line of the import's layer, as a pick on the drawing gives.</summary>
        public Reference OnLayer(string layer)
        {
            var line = Line.CreateBound(XYZ.Zero, XYZ.BasisX);
            line.GraphicsStyleId = Import.Category.SubCategories.get_Item(layer).GetGraphicsStyle(GraphicsStyleType.Projection).Id;
            return new Reference(Import, line);
        }

        public void Dispose() => File.Delete(Path);
    }
}
