/*
 * Builds a PenObject from a WMF or EMF pen record body, with colours passed through
 * DXFExport.ColorToDXF; ReadRecord returns null for EMF+ and unknown types.
 */
using CADImport.Export.MetaExport;

namespace MetafileParsing
{
	abstract class PenRecordReader
    {
		public static PenObject ReadWMFRecord(byte[] arr, MetaForm mf)
        {
			PenObject pen = new PenObject();
			// WMF layout: style at 0, width at 2, colour from 6.
			pen.penStyle = RecordByteReader.cez(arr, 0);
			pen.penWidth = RecordByteReader.cez(arr, 2);
			pen.penColor = CADImport.Export.SimpleCADtoDXF.DXFExport.ColorToDXF(RecordByteReader.gcz(arr, 6));
			return pen;
		}
		public static PenObject ReadEMFRecord(byte[] arr, MetaForm mf)
        {
			PenObject pen = new PenObject();
			// EMF layout: object id at 0, style at 4, width at 8, colour from 16; the integer
			// width is stored in a float field.
			pen.Id = RecordByteReader.cey(arr, 0);
			pen.penStyle = RecordByteReader.gcu(arr, 4);
			pen.penWidth = RecordByteReader.gcu(arr, 8);
			pen.penColor = CADImport.Export.SimpleCADtoDXF.DXFExport.ColorToDXF(RecordByteReader.gcz(arr, 16));
			return pen;
		}
		public static PenObject ReadEMFPlusRecord(byte[] arr, MetaForm mf)
        {
			return null;
		}

		public static PenObject ReadRecord(byte[] arr, MetaForm mf, EmfTypeRecords emfTpRec)
        {
			switch (emfTpRec)
			{
			case EmfTypeRecords.Wmf:
				return ReadWMFRecord(arr, mf);

			case EmfTypeRecords.Emf:
				return ReadEMFRecord(arr, mf);

			case EmfTypeRecords.EmfPlus:
				return ReadEMFPlusRecord(arr, mf);
			}

			return null;
		}
	}
}
