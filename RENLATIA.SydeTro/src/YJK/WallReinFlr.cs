/*
 * Reads wall-beam name rows from a SQLite query into WallReinFlr objects holding ID, Name and
 * FloorID. Parse replaces the CommandText of the command it is given, runs it, and returns one
 * object per row in reader order.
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
    public class WallReinFlr
    {
        #region 属性
        public int ID { set; get; }
        /// <summary>
        /// 墙梁构建名称
        /// </summary>
        public string Name { set; get; }
        /// <summary>
        /// 楼层ID
        /// </summary>
        public int FloorID { set; get; }
        #endregion
        #region 数据表结构创建
        /// <summary>
        /// 建立墙梁构建名称表格
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static List<WallReinFlr> Parse(SQLiteCommand command)
        {
            var wallReinlfJoinTols = new List<WallReinFlr>();
            command.CommandText = YJK_DatabaseProvider.SelectWallDebandTemplate;
            using (SQLiteDataReader sdr = command.ExecuteReader())
            {
                while (sdr.Read())
                {
                    var wallReinFlrJoinTol = new WallReinFlr();
                    // ID and FloorID go through int.Parse of the column text, so a NULL or
                    // non-integer value throws FormatException and no list is returned. Name is
                    // kept as text, and a NULL Name becomes an empty string.
                    wallReinFlrJoinTol.ID = int.Parse(sdr["ID"].ToString());
                    wallReinFlrJoinTol.Name = sdr["Name"].ToString();
                    wallReinFlrJoinTol.FloorID = int.Parse(sdr["FloorID"].ToString());


                    wallReinlfJoinTols.Add(wallReinFlrJoinTol);
                }
            }
            return wallReinlfJoinTols;

        }
        #endregion
    }
}
