using System.Collections.Generic;
using System.Drawing;
using CADImport.Export.SimpleCADtoDXF;
using MetafileParsing;

namespace CADImport.Export.MetaExport
{
	/// <summary>
	/// The drawing a metafile is turned into. The record readers add DXF lines and solids to it in
	/// the colour of fkp, in DXF coordinates: measured from the left and bottom edges of the
	/// header's bounds, y pointing up.
	/// </summary>
	class MetaForm
	{
		/// <summary>
		/// The selected brush; null until a brush is selected.
		/// </summary>
		internal BrushObject fls;
		/// <summary>
		/// The data of the next entity; its colour is the one entities are drawn in.
		/// </summary>
		internal DXFData fkp;
		internal MetafileHeader Header = new MetafileHeader();
		internal readonly List<DXFData> Lines = new List<DXFData>();
		internal readonly List<DXFData> Solids = new List<DXFData>();

		/// <summary>
		/// A metafile x as a DXF x.
		/// </summary>
		internal int fmc(int x)
		{
			return x - Header.m_bounds.Left;
		}

		/// <summary>
		/// A metafile y (pointing down) as a DXF y (pointing up).
		/// </summary>
		internal int fmd(int y)
		{
			return Header.m_bounds.Bottom - y;
		}

		/// <summary>
		/// Adds a line between two points given in DXF coordinates.
		/// </summary>
		internal void fmk(PointF p1, PointF p2)
		{
			DXFData line = fkp;
			line.point = new DXFPoint(p1.X, p1.Y, 0);
			line.point1 = new DXFPoint(p2.X, p2.Y, 0);
			Lines.Add(line);
		}

		/// <summary>
		/// Adds a rectangle given in metafile coordinates: a solid when filled, else its four edges.
		/// </summary>
		internal void fmb(int x, int y, int width, int height, bool fill)
		{
			PointF p0 = new PointF(fmc(x), fmd(y));
			PointF p1 = new PointF(fmc(x + width), fmd(y));
			PointF p2 = new PointF(fmc(x), fmd(y + height));
			PointF p3 = new PointF(fmc(x + width), fmd(y + height));
			if (!fill)
			{
				fmk(p0, p1);
				fmk(p1, p3);
				fmk(p3, p2);
				fmk(p2, p0);
				return;
			}
			// A DXF solid takes its third and fourth corners crosswise.
			DXFData solid = fkp;
			solid.point = new DXFPoint(p0.X, p0.Y, 0);
			solid.point1 = new DXFPoint(p1.X, p1.Y, 0);
			solid.point2 = new DXFPoint(p2.X, p2.Y, 0);
			solid.point3 = new DXFPoint(p3.X, p3.Y, 0);
			Solids.Add(solid);
		}
	}
}
