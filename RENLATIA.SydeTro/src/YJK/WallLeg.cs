/*
 * Reads wall legs from a SQLite query into a list of WallLeg objects. Each row gives the leg's ID,
 * the SpanID it belongs to, its thickness B, its length Len, its end points (X1, Y1) and (X2, Y2),
 * and Ecc. Parse overwrites the CommandText of the command it is given, so a caller that reuses
 * that command must set its text again afterwards.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Data.SQLite;
using RENLATIA.YJK;
using System.Xml.Serialization;
using RENLATIA.XcCore;

namespace RENLATIA.YJK
{
    public class WallLeg
    {
        #region 属性
        /// <summary>
        /// 墙肢自身ID
        /// </summary>
        public int ID { set; get; }
        /// <summary>
        /// 对应單跨ID
        /// </summary>
        public int SpanID { set; get; }
        /// <summary>
        /// 墙肢壁厚
        /// </summary>
        public double B { set; get; }
        /// <summary>
        /// 墙肢长度
        /// </summary>
        public double Len { set; get; }
        /// <summary>
        /// 端点坐标X1
        /// </summary>
        public double X1 { set; get; }
        /// <summary>
        /// 端点坐标Y1
        /// </summary>
        public double Y1 { set; get; }
        /// <summary>
        /// 端点坐标X2
        /// </summary>
        public double X2 { set; get; }
        /// <summary>
        /// 端点坐标Y2
        /// </summary>
        public double Y2 { set; get; }
        /// <summary>
        /// 偏心数据ECCX
        /// </summary>
        public double Ecc { set; get; }
        #endregion
        #region 构建数据表
        /// <summary>
        /// 墙肢的解析存入表格
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static List<WallLeg> Parse(SQLiteCommand command)
        {
            var wallLegs = new List<WallLeg>();
            command.CommandText = YJK_DatabaseProvider.SelectWallLeg;
            // The using block closes the reader even when parsing a row throws.
            using (SQLiteDataReader sdr = command.ExecuteReader())
            {
                // Rows are added in reader order with no sorting or de-duplication, so duplicate
                // IDs in the table become duplicate entries in the list.
                while (sdr.Read())
                {
                    var wallLeg = new WallLeg();
                    // int.Parse works on the column's string form, so a NULL column (whose
                    // ToString gives an empty string) or non-integer text throws FormatException,
                    // and one bad row loses the whole list.
                    wallLeg.ID = int.Parse(sdr["ID"].ToString());
                    wallLeg.SpanID = int.Parse(sdr["SpanID"].ToString());
                    wallLeg.B = double.Parse(sdr["B"].ToString());
                    wallLeg.Len = double.Parse(sdr["Len"].ToString());
                    wallLeg.X1 = double.Parse(sdr["X1"].ToString());
                    wallLeg.Y1 = double.Parse(sdr["Y1"].ToString());
                    wallLeg.X2 = double.Parse(sdr["X2"].ToString());
                    wallLeg.Y2 = double.Parse(sdr["Y2"].ToString());
                    wallLeg.Ecc = double.Parse(sdr["Ecc"].ToString());
                    wallLegs.Add(wallLeg);
                }
            }
            return wallLegs;

        }
        #endregion
    }
}
