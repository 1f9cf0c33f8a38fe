/*
 * Reads one point from a WMF or EMF record body; EMF+ and unknown record types both give
 * Point.Empty, which cannot be told apart from a real point at 0,0.
 */
using System.Drawing;
using CADImport.Export;
using CADImport.Export.MetaExport;


namespace MetafileParsing
{
	/// <summary>
	/// Декодер CADDraw WMF/EMF записей
	/// </summary>
	abstract class PointRecordReader
    {
		public static Point ReadWMFRecord(byte[] arr)
        {
			// WMF stores y first: y at offset 0, x at offset 2.
			int x = RecordByteReader.cez(arr, 2);
			int y = RecordByteReader.cez(arr, 0);
			return new Point(x, y);
		}
		public static Point ReadEMFRecord(byte[] arr)
        {
			// EMF stores x, then y, four bytes apart.
			int x = RecordByteReader.gcu(arr, 0);
			int y = RecordByteReader.gcu(arr, 4);
			return new Point(x, y);
		}
		public static Point ReadEMFPlusRecord(byte[] arr)
        {
			return Point.Empty;
		}
		public static Point ReadRecord(byte[] arr, EmfTypeRecords emfTpRec)
        {
			Point pnt = Point.Empty;

			switch (emfTpRec)
			{
			case EmfTypeRecords.Wmf:
				pnt = ReadWMFRecord(arr);
				break;

			case EmfTypeRecords.Emf:
				pnt = ReadEMFRecord(arr);
				break;

			case EmfTypeRecords.EmfPlus:
				pnt = ReadEMFPlusRecord(arr);
				break;
			}

			return pnt;
		}
	}
}
