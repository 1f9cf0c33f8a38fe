/*
 * Decodes a transform matrix and mode from EMF records only; ReadRecord returns null for WMF, EMF+
 * and any other type, so callers must handle a missing transform.
 */
using CADImport.Export.MetaExport;

namespace MetafileParsing
{
	/// <summary>
	/// Класс декодирования созданной записи преобразований
	/// </summary>
	class TransformRecordReader
    {
		public static TransformData ReadEMFPlusRecord(byte[] arr)
        {
			return null;
		}
		public static TransformData ReadWMFRecord(byte[] arr)
        {
			return null;
		}
		public static TransformData ReadEMFRecord(byte[] arr)
        {
			TransformData ret = new TransformData();

			ret.xform = RecordByteReader.gcx(arr, 0);
			// The mode is read at offset 24, after the matrix.
			ret.transformMode = RecordByteReader.gcu(arr, 24);
			return ret;
		}
		public static TransformData ReadRecord(byte[] arr, EmfTypeRecords emfTpRec)
        {
			switch (emfTpRec)
			{
			case EmfTypeRecords.Wmf:
				return ReadWMFRecord(arr);

			case EmfTypeRecords.Emf:
				return ReadEMFRecord(arr);

			case EmfTypeRecords.EmfPlus:
				return ReadEMFPlusRecord(arr);
			}

			return null;
		}
	}
}
