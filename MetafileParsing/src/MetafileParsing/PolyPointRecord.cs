/*
 * Decodes an EMF record holding a point count, packed coordinates and one type byte per point,
 * then replays it on a MetaForm as lines and cubic Bezier segments. ReadEMFRecord fills the arrays
 * that AddToDXF walks, and AddToDXF carries the current position from point to point.
 */
using CADImport.Export.MetaExport;
using CADImport.Export.SimpleCADtoDXF;

namespace MetafileParsing
{
	/// <summary>
	/// Класс декодирования сегементов безье
	/// </summary>
	class PolyPointRecord : RecordReader
    {
		int pointCount;
		int[] pointsX;
		int[] pointsY;
		byte[] pointTypes;
		bool is16Bits;
		public PolyPointRecord(bool b16Bits)
			: base()
		{
			is16Bits = b16Bits;
		}

		public override void ReadEMFRecord(byte[] arr)
        {
			pointCount = (int)RecordByteReader.cey(arr, 16);
			int pointSize = is16Bits ? 4 : 8;
			// After the 20-byte header, each point needs its coordinates plus one type byte. A
			// 60-byte 32-bit record therefore holds at most (60-20)/9 = 4 points, and a negative
			// or larger stored count is clamped to that.
			int maxPoints = arr.Length > 20 ? (arr.Length - 20) / (pointSize + 1) : 0;
			if (pointCount < 0 || pointCount > maxPoints)
				pointCount = maxPoints;
			pointsX = new int[pointCount];
			pointsY = new int[pointCount];
			pointTypes = new byte[pointCount];
			int offs = 20;

			for (int i = 0; i < pointCount; i++)
			{
				if (is16Bits)
				{
					pointsX[i] = RecordByteReader.cez(arr, offs);
					pointsY[i] = RecordByteReader.cez(arr, offs + 2);
					offs += 4;
				}
				else
				{
					pointsX[i] = RecordByteReader.gcu(arr, offs);
					pointsY[i] = RecordByteReader.gcu(arr, offs + 4);
					offs += 8;
				}
			}

			// Type bytes follow directly after the last coordinate pair.
			pointTypes = RecordByteReader.cey(arr, offs, pointCount);
		}
		
		public void AddToDXF(byte[] arr, MetaForm mf, EmfTypeRecords emfTpRec)
        {
			ReadRecord(arr, emfTpRec);
			int nPrevX = 0;
			int nPrevY = 0;
			for (int i = 0; i < pointCount; i++)
			{
				// Bit 0 marks a figure close, and the remaining bits select move, line or Bezier;
				// other values draw nothing.
				bool offClosed = ((pointTypes[i] & 0x01) == 1);
				int recflag = pointTypes[i] & 0xfe;
				int nVpX = pointsX[i];
				int nVpY = pointsY[i];
				switch (recflag)
				{
				case 0x06: //MoveToEx
					nPrevX = nVpX;
					nPrevY = nVpY;
					break;

				case 0x02: //Line between the last point and the last point + pcount
					mf.fmk(new System.Drawing.PointF(mf.fmc(nPrevX), mf.fmd(nPrevY)),
							new System.Drawing.PointF(mf.fmc(nVpX), mf.fmd(nVpY)));

					// With the close bit set, the position is not advanced, so the next segment
					// starts where this line started.
					if (offClosed)
						continue;

					nPrevX = nVpX;
					nPrevY = nVpY;
					break;

				case 0x04: //Bezier Curve
                {
                    // A Bezier uses this point and the next two; if fewer are left, this point is
                    // skipped.
                    if (i + 2 >= pointCount)
                        break;
                    int btX1 = mf.fmc(nVpX);
                    int btY1 = mf.fmd(nVpY);
                    int btX2 = mf.fmc(pointsX[i + 1]);
                    int btY2 = mf.fmd(pointsY[i + 1]);
                    offClosed |= ((pointTypes[i+1] & 0x01) == 1);
                    int btX3 = mf.fmc(pointsX[i + 2]);
                    int btY3 = mf.fmd(pointsY[i + 2]);
                    offClosed |= ((pointTypes[i + 2] & 0x01) == 1);
                    DXFPoint[] pnts = 
						{
							new DXFPoint(mf.fmc(nPrevX), mf.fmd(nPrevY), 0),
							new DXFPoint(btX1, btY1,0),
							new DXFPoint(btX2, btY2,0),
							new DXFPoint(btX3, btY3,0)
						};
                
                    cgv(mf, pnts);
                    
					if (!offClosed)
					{
						nPrevX = pointsX[i + 2];
						nPrevY = pointsY[i + 2];
					}
                    // Skips the two points already used, so with the loop increment the next point
                    // read is i + 3.
                    i += 2;
                }
					break;
                    
				}
			}
		}
	}
}
