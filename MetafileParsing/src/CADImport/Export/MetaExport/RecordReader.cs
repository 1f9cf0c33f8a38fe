using System.Drawing;
using CADImport.Export.SimpleCADtoDXF;

namespace CADImport.Export.MetaExport
{
	/// <summary>
	/// Base of the readers that decode one kind of metafile record; a reader decodes the formats
	/// it overrides and reads nothing from the others.
	/// </summary>
	abstract class RecordReader
	{
		const int BezierSegments = 16;

		public virtual void ReadWMFRecord(byte[] arr)
		{
		}

		public virtual void ReadEMFRecord(byte[] arr)
		{
		}

		public virtual void ReadEMFPlusRecord(byte[] arr)
		{
		}

		public void ReadRecord(byte[] arr, EmfTypeRecords emfTpRec)
		{
			switch (emfTpRec)
			{
			case EmfTypeRecords.Wmf:
				ReadWMFRecord(arr);
				break;

			case EmfTypeRecords.Emf:
				ReadEMFRecord(arr);
				break;

			case EmfTypeRecords.EmfPlus:
				ReadEMFPlusRecord(arr);
				break;
			}
		}

		/// <summary>
		/// Draws the cubic Bezier of the start, two control and end points (in DXF coordinates) as
		/// a run of lines.
		/// </summary>
		protected void cgv(MetaForm mf, DXFPoint[] pnts)
		{
			PointF prev = new PointF((float)pnts[0].X, (float)pnts[0].Y);
			for (int i = 1; i <= BezierSegments; i++)
			{
				double t = (double)i / BezierSegments;
				double u = 1 - t;
				double a = u * u * u, b = 3 * u * u * t, c = 3 * u * t * t, d = t * t * t;
				PointF next = new PointF(
					(float)(a * pnts[0].X + b * pnts[1].X + c * pnts[2].X + d * pnts[3].X),
					(float)(a * pnts[0].Y + b * pnts[1].Y + c * pnts[2].Y + d * pnts[3].Y));
				mf.fmk(prev, next);
				prev = next;
			}
		}
	}
}
