using System;
using System.Text;
using CADImport.Export.MetaExport;

namespace MetafileParsing
{
	/// <summary>
	/// Класс декодирования созданной записи шрифтов
	/// </summary>
	class FontRecordReader
    {
		
		/// <summary>
		/// Reads the name as UTF-16 code units from offset 24 to the end of the array; the
		/// padding characters are then removed, as in the WMF and EMF readers.
		/// </summary>
		public static FontObject ReadEMFPlusRecord(byte[] arr)
        {
			FontObject ret = new FontObject();
			string fontname = string.Empty;
			// An odd array length makes the last GetInt16Value read one byte past the end.
			for (int i = 24; i < arr.Length; i += 2)
			{
				fontname += ((char)RecordDataHelper.GetInt16Value(arr, i)).ToString();
			}
			fontname = fontname.Replace(RecordByteReader.cek, "");

			// An empty name keeps the constructor default "Txt.shx".
			if (fontname != string.Empty)
				ret.fontName = fontname;

			ret.text_size = RecordDataHelper.GetSingleValue(arr, 4);
			ret.text_style = RecordDataHelper.GetInt32Value(arr, 12);
			return ret;
		}
		public static FontObject ReadWMFRecord(byte[] arr)
        {
			FontObject ret = new FontObject();
			// Abs is needed because a negative height is still a valid size; -12 and 12 both give
			// 12.
			ret.text_size = Math.Abs( RecordByteReader.cez(arr, 0));
			ret.m_bItalic = RecordByteReader.cfa(arr, 10) != 0;
			ret.m_bUnderlined = RecordByteReader.cfa(arr, 11) != 0;
			ret.m_bStrikeout = RecordByteReader.cfa(arr, 12) != 0;
			// The weight is read from offset 8 and the escapement from offset 4.
			ret.m_weight = RecordByteReader.cez(arr, 8);
			ret.m_escapement = RecordByteReader.cez(arr, 4);
			ret.fontName = Encoding.Default.GetString(RecordByteReader.cey(arr, 18, 32));
			ret.fontName = ret.fontName.Replace(RecordByteReader.cek,"");

			// Only italic sets text_style, to 2; bold and underline leave it at 0.
			if (ret.m_bItalic)
				ret.text_style = 2;

			return ret;
		}
		public static FontObject ReadEMFRecord(byte[] arr)
        {
			FontObject ret = new FontObject();
			ret.Id = (int)RecordByteReader.cey(arr, 0);
			ret.text_size = Math.Abs(RecordByteReader.gcu(arr, 4));
			ret.m_bItalic = RecordByteReader.cfa(arr, 24) != 0;
			ret.m_bUnderlined = RecordByteReader.cfa(arr, 25) != 0;
			ret.m_bStrikeout = RecordByteReader.cfa(arr, 26) != 0;
			ret.m_weight = RecordByteReader.gcu(arr, 20);
			ret.m_escapement = RecordByteReader.gcu(arr, 12);
			// Reads 32 characters from offset 32, and cek is then removed from the name.
			ret.fontName = new string(RecordByteReader.gde(arr, 32, 32));
			ret.fontName = ret.fontName.Replace(RecordByteReader.cek, "");
			return ret;
		}
		public static FontObject ReadRecord(byte[] arr, EmfTypeRecords emfTpRec)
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
