// Stand-in of the CAD import library's DXF drawing (the library is not served): only what the project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace CADImport
{
    /// <summary>
    /// A drawing read from an ASCII DXF file: the layers of its LAYER table and the LINE,
    /// LWPOLYLINE, POLYLINE (with its VERTEX records), CIRCLE, ARC, TEXT and MTEXT entities of its
    /// ENTITIES section, in file order. Coordinates stay in drawing units.
    /// </summary>
    public class CADImageDXF : CADImage
    {
        private readonly Dictionary<string, CADLayer> layers = new Dictionary<string, CADLayer>();

        public CADImageDXF(string fileName)
        {
            LoadFromFile(fileName);
        }

        private void LoadFromFile(string fileName)
        {
            string[] lines = File.ReadAllLines(fileName);
            var records = new List<List<KeyValuePair<int, string>>>();
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                int code = int.Parse(lines[i].Trim(), CultureInfo.InvariantCulture);
                if (code == 0) records.Add(new List<KeyValuePair<int, string>>());
                if (records.Count > 0) records[records.Count - 1].Add(new KeyValuePair<int, string>(code, lines[i + 1].TrimEnd('\r')));
            }

            string section = null;
            CADPolyLine polyline = null;
            foreach (var record in records)
            {
                string type = record[0].Value.Trim();
                if (type == "SECTION") section = Value(record, 2);
                else if (type == "ENDSEC") section = null;
                else if (section == "TABLES" && type == "LAYER")
                {
                    CADLayer layer = Layer(Value(record, 2));
                    layer.Color = AciColor(Math.Abs(Int(record, 62, 7)));
                }
                else if (section == "ENTITIES")
                {
                    if (type == "VERTEX" && polyline != null)
                    {
                        polyline.Entities.Add(new CADVertex { Point = Point(record, 10), Bulge = Number(record, 42), Layer = polyline.Layer });
                        continue;
                    }
                    polyline = null;
                    // Other kinds of entity, such as INSERT, HATCH and SPLINE, give null here and
                    // are skipped in this stub, unlike the library, which reads them.
                    CADEntity entity = Read(type, record);
                    if (entity == null) continue;
                    entity.Layer = Layer(Value(record, 8) ?? "0");
                    entity.Color = record.Exists(p => p.Key == 62) ? AciColor(Int(record, 62, 7)) : entity.Layer.Color;
                    foreach (CADEntity vertex in (entity as CADPolyLine)?.Entities ?? new List<CADEntity>())
                        vertex.Layer = entity.Layer;
                    if (type == "POLYLINE") polyline = (CADPolyLine)entity;
                    MyEntities.Entities.Add(entity);
                }
            }
        }

        private static CADEntity Read(string type, List<KeyValuePair<int, string>> record)
        {
            switch (type)
            {
                case "LINE":
                    return new CADLine { Point = Point(record, 10), Point1 = Point(record, 11) };
                case "LWPOLYLINE":
                    var lwPolyline = new CADLWPolyLine { Closed = (Int(record, 70, 0) & 1) == 1 };
                    CADVertex current = null;
                    double elevation = Number(record, 38);
                    foreach (var pair in record)
                    {
                        if (pair.Key == 10)
                        {
                            current = new CADVertex { Point = new DPoint(Parse(pair.Value), 0, elevation) };
                            lwPolyline.Entities.Add(current);
                        }
                        else if (pair.Key == 20 && current != null) current.Point = new DPoint(current.Point.x, Parse(pair.Value), elevation);
                        else if (pair.Key == 42 && current != null) current.Bulge = Parse(pair.Value);
                    }
                    return lwPolyline;
                case "POLYLINE":
                    return new CADPolyLine { Closed = (Int(record, 70, 0) & 1) == 1 };
                case "CIRCLE":
                    return new CADCircle { Point = Point(record, 10), Radius = Number(record, 40) };
                case "ARC":
                    return new CADArc { Point = Point(record, 10), Radius = Number(record, 40), StartAngle = Number(record, 50), EndAngle = Number(record, 51) };
                case "TEXT":
                    return new CADText { Point0 = Point(record, 10), Text = Value(record, 1) };
                case "MTEXT":
                    string text = string.Concat(record.FindAll(p => p.Key == 3).ConvertAll(p => p.Value)) + Value(record, 1);
                    return new CADMText { Point0 = Point(record, 10), Text = text };
                default:
                    return null;
            }
        }

        private CADLayer Layer(string name)
        {
            if (!layers.TryGetValue(name, out CADLayer layer))
                layers[name] = layer = new CADLayer { Name = name, Color = AciColor(7) };
            return layer;
        }

        /// <summary>The colours of the first entries of the AutoCAD colour index; others have none.</summary>
        private static Color AciColor(int index)
        {
            // Indexes above 9 give Color.Empty in this stub, unlike the library, which has a
            // colour for each of the 255 index colours.
            switch (index)
            {
                case 1: return Color.FromArgb(255, 0, 0);
                case 2: return Color.FromArgb(255, 255, 0);
                case 3: return Color.FromArgb(0, 255, 0);
                case 4: return Color.FromArgb(0, 255, 255);
                case 5: return Color.FromArgb(0, 0, 255);
                case 6: return Color.FromArgb(255, 0, 255);
                case 7: return Color.FromArgb(255, 255, 255);
                case 8: return Color.FromArgb(128, 128, 128);
                case 9: return Color.FromArgb(192, 192, 192);
                default: return Color.Empty;
            }
        }

        private static string Value(List<KeyValuePair<int, string>> record, int code)
        {
            int index = record.FindIndex(1, p => p.Key == code);
            return index < 0 ? null : record[index].Value;
        }

        private static double Number(List<KeyValuePair<int, string>> record, int code)
        {
            string value = Value(record, code);
            return value == null ? 0 : Parse(value);
        }

        private static int Int(List<KeyValuePair<int, string>> record, int code, int missing)
        {
            string value = Value(record, code);
            return value == null ? missing : int.Parse(value.Trim(), CultureInfo.InvariantCulture);
        }

        private static DPoint Point(List<KeyValuePair<int, string>> record, int code)
        {
            return new DPoint(Number(record, code), Number(record, code + 10), Number(record, code + 20));
        }

        private static double Parse(string value)
        {
            return double.Parse(value.Trim(), CultureInfo.InvariantCulture);
        }
    }
}
