/*
 * Decodes a rectangle from a WMF or EMF record body into bounds and, for EMF records only, passes
 * it to the MetaForm with the brushColor of mf.fls.
 */
using CADImport.Export.MetaExport;
using System.Drawing;

namespace MetafileParsing
{
	/// <summary>
	/// Класс декодирования прямоугольника
	/// </summary>
	class BoundsRecord : RecordReader
    {
		/// <summary>
		/// Прямоугольник
		/// </summary>
		internal Rectangle bounds = new Rectangle();

		public override void ReadEMFRecord(byte[] arr)
        {
			bounds = RecordByteReader.gdc(arr, 0);
		}
		public override void ReadWMFRecord(byte[] arr)
        {
			int top = RecordByteReader.cez(arr, 0);
			int right = RecordByteReader.cez(arr, 2);
			int bottom = RecordByteReader.cez(arr, 4);
			int left = RecordByteReader.cez(arr, 6);

			// For example, top 100, right 50, bottom 20 and left 10 give Rectangle(10, 20, 40,
			// 80): the origin is left/bottom and the height is top minus bottom.
			bounds = new Rectangle(left, bottom, right - left, top - bottom);
		}
		
		public void AddToDXF(byte[] arr, MetaForm mf, EmfTypeRecords emfTpRec)
        {
            ReadRecord(arr, emfTpRec);
			switch (emfTpRec)
			{
			case EmfTypeRecords.Emf:
				// Without mf.fls, nothing is passed on; WMF and EMF+ records stop after being
				// read.
				if (mf.fls == null)
					return;
				mf.fkp.color = mf.fls.brushColor;
				mf.fmb(bounds.X, bounds.Y, bounds.Width, bounds.Height,true);
				break;   
			}
		}

	}
}
