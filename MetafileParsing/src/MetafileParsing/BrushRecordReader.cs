/*
 * Builds a BrushObject from a WMF or EMF brush record body and converts the stored colour with
 * DXFExport.ColorToDXF. ReadRecord picks the reader by record type and returns null for EMF+ and
 * any other type, so callers must allow a null brush.
 */
using CADImport.Export.MetaExport;

namespace MetafileParsing
{
	abstract class BrushRecordReader
    {
		const byte LogBrushStyle = 0;
		const byte LogBrushColor = 4;
		const byte LogBrushHatch = 8;
		const byte LogBrushSize = 12;
		const byte LogBrush16Style = 0;
		const byte LogBrush16Color = 2;
		const byte LogBrush16Hatch = 6;

		public static BrushObject ReadWMFRecord(byte[] arr, MetaForm mf)
        {
			BrushObject brush = new BrushObject();
			// WMF layout: style at offset 0, colour from offset 2, hatch at offset 6.
			brush.brushStyle = RecordByteReader.cez(arr, LogBrush16Style);
			brush.brushColor = CADImport.Export.SimpleCADtoDXF.DXFExport.ColorToDXF(RecordByteReader.gcz(arr, LogBrush16Color));
			brush.hatchStyle = RecordByteReader.cez(arr, LogBrush16Hatch);
			return brush;
		}
		public static BrushObject ReadEMFRecord(byte[] arr, MetaForm mf)
        {
			BrushObject brush = new BrushObject();
			// EMF bodies start with an object id, so the fields move: id at 0, style at 4, colour
			// at 8, hatch at 12.
			brush.Id = (int)RecordByteReader.cey(arr, LogBrushStyle);
			brush.brushStyle = RecordByteReader.gcu(arr, LogBrushColor);
			brush.brushColor = CADImport.Export.SimpleCADtoDXF.DXFExport.ColorToDXF(RecordByteReader.gcz(arr, LogBrushHatch));
			brush.hatchStyle = RecordByteReader.gcu(arr, LogBrushSize);
			return brush;
		}
		public static BrushObject ReadEMFPlusRecord(byte[] arr, MetaForm mf)
        {
			return null;
		}

		public static BrushObject ReadRecord(byte[] arr, MetaForm mf, EmfTypeRecords emfTpRec)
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
