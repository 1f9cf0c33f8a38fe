/*
 * A data class for wall-beam rows from an SQLite query. Parse runs the given command, walks the
 * reader row by row, and copies selected columns by position into new objects. WallFloor and
 * RcWallBeam are not set by Parse.
 */
using System.Collections.Generic;
using System.Data.SQLite;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 墙梁
    /// </summary>
    public class WallBeam
    {
        public int ID { get; set; }

        public int FloorID { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        public double B { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        public double H { get; set; }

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
        public int RcBeamID { get; set; }

        public WallFloor WallFloor { get; set; }

        public RcWallBeam RcWallBeam { get; set; }

        public static List<WallBeam> Parse(SQLiteCommand command)
        {
            List<WallBeam> walls = new List<WallBeam>();
            // Columns are read by index: 0, 1, 4 to 10 and 17. The command's result must therefore
            // have at least 18 columns in this layout. The using block disposes the reader even
            // when a read throws.
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    walls.Add(new WallBeam()
                    {
                        ID = reader.GetInt32(0),
                        FloorID = reader.GetInt32(1),
                        B = reader.GetDouble(4),
                        H = reader.GetDouble(5),
                        Len = reader.GetDouble(6),
                        X1 = reader.GetDouble(7),
                        Y1 = reader.GetDouble(8),
                        X2 = reader.GetDouble(9),
                        Y2 = reader.GetDouble(10),
                        RcBeamID = reader.GetInt32(17),
                    });
                }
            }
            // Empty when the query returns no rows; the order of rows is kept.
            return walls;
        }
    }
}
