/*
 * Holds the values of one wall span: ID, FloorID and CalcID, a B value and a Len, two end points
 * (X1, Y1) and (X2, Y2), four Z values ZT1, ZT2, ZB1 and ZB2, an Ecc, and a WallFloor reference,
 * plus a static Parse that takes an SQLiteCommand and returns a List<WallSpan>.
 */
using System.Collections.Generic;
using System.Data.SQLite;

namespace RENLATIA.YJK
{
    public class WallSpan
    {
        public int ID { set; get; }
        public int FloorID { set; get; }

        public int CalcID { set; get; }

        public double B { set; get; }

        public double Len { set; get; }

        public double X1 { set; get; }

        public double Y1 { set; get; }

        public double X2 { set; get; }

        public double Y2 { set; get; }

        public double ZT1 { set; get; }

        public double ZT2 { set; get; }
        public double ZB1 { set; get; }

        public double ZB2 { set; get; }

        public double Ecc { set; get; }

        public WallFloor WallFloor { set; get; }
        public static List<WallSpan> Parse(SQLiteCommand command)
        {
            return default(List<WallSpan>);
        }
    }
}
