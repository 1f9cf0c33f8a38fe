/*
 * A data class for wall-body rows from an SQLite query. Parse runs the given command, walks the
 * reader row by row, and copies selected columns by position into new objects. WallSpan and
 * RcWallBody are not set by Parse.
 */
using System.Collections.Generic;
using System.Data.SQLite;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 墙身
    /// </summary>
    public class WallBody
    {
        public int ID { get; set; }

        public int SpanID { get; set; }

        /// <summary>
        /// 厚度
        /// </summary>
        public double B { get; set; }

        /// <summary>
        /// 长度
        /// </summary>
        public double Len { get; set; }

        /// <summary>
        /// 起始坐标X
        /// </summary>
        public double X1 { get; set; }

        /// <summary>
        /// 起始坐标Y
        /// </summary>
        public double Y1 { get; set; }

        /// <summary>
        /// X坐标
        /// </summary>
        public double X2 { get; set; }

        /// <summary>
        /// Y坐标
        /// </summary>
        public double Y2 { get; set; }

        /// <summary>
        /// 墙段标识
        /// </summary>
        public int RcBodyID { get; set; }

        /// <summary>
        /// 墙身偏心
        /// </summary>
        public double Ecc { get; set; }

        public WallSpan WallSpan { get; set; }

        public RcWallBody RcWallBody { get; set; }


        public static List<WallBody> Parse(SQLiteCommand command)
        {
            List<WallBody> walls = new List<WallBody>();
            // Columns are fetched by position: 0, 1, 7, 12 to 16, 25 and 26. The query must
            // therefore return at least 27 columns in this layout. The using block disposes the
            // reader even when a read throws.
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    walls.Add(new WallBody()
                    {
                        ID = reader.GetInt32(0),
                        SpanID = reader.GetInt32(1),
                        B = reader.GetDouble(7),
                        Len = reader.GetDouble(12),
                        X1 = reader.GetDouble(13),
                        Y1 = reader.GetDouble(14),
                        X2 = reader.GetDouble(15),
                        Y2 = reader.GetDouble(16),
                        RcBodyID = reader.GetInt32(25),
                        Ecc = reader.GetDouble(26),
                    });
                }
            }
            // Empty when the query returns no rows; the order of rows is kept.
            return walls;
        }
    }
}
