/*
 * Holds one row of base calculation results and builds a list of them from a SQLite query. Parse
 * runs the caller's command, reads the rows in order and maps each named column onto a new
 * BottomCal, using the reader helpers from RENLATIA.Common.SqliteHelper.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using RENLATIA.Common.SqliteHelper;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 基础计算信息
    /// </summary>
    public class BottomCal
    {
        public int ID { get; set; }
        /// <summary>
        /// 楼层ID
        /// </summary>
        public int FlrNo { get; set; }
        /// <summary>
        /// 构件形状
        /// </summary>
        public int? Shape { get; set; }
        /// <summary>
        /// 承台厚度
        /// </summary>
        public int? Thick { get; set; }
        /// <summary>
        /// 是否连梁浮筑   1:非浮筑边（对预制装配结构起效）  0:不是非浮筑边
        /// </summary>
        public int? Bhc { get; set; }
        /// <summary>
        /// V1配筋输出向量  x方向
        /// </summary>
        public double Stlas_1 { get; set; }
        /// <summary>
        /// V2配筋输出向量  y方向
        /// </summary>
        public double Stlas_2 { get; set; }
        /// <summary>
        /// V1配筋输出信息
        /// </summary>
        public string Info_1 { get; set; }
        /// <summary>
        /// V2配筋输出信息
        /// </summary>
        public string Info_2 { get; set; }
        /// <summary>
        /// 上层V1配筋输出信息
        /// </summary>
        public string Info_Top1 { get; set; }
        /// <summary>
        /// 上层V2配筋输出信息
        /// </summary>
        public string Info_Top2 { get; set; }

        public static List<BottomCal> Parse(SQLiteCommand command)
        {
            var list = new List<BottomCal>();
            // The reader is disposed when the block ends, so all rows are copied into objects
            // before returning; the command itself stays with the caller.
            using (var reader = command.ExecuteReader())
            {
                // i counts rows from zero and is used only to build the second argument of the ID
                // lookup, the 1-based row number, so the first row passes 1.
                for (var i = 0; reader.Read(); i++)
                {
                    list.Add(new BottomCal
                    {
                        ID = reader.GetInt("ID", i + 1),
                        FlrNo = reader.GetInt("FlrNo"),
                        Shape = reader.GetInt("Shape"),
                        Thick = reader.GetInt("Thick"),
                        Bhc = reader.GetInt("Bhc"),
                        Stlas_1 = reader.Get<double>("Stlas_1"),
                        Stlas_2 = reader.Get<double>("Stlas_2"),
                        Info_1 = reader.Get<string>("Info_1"),
                        Info_2 = reader.Get<string>("Info_2"),
                        Info_Top1 = reader.Get<string>("Info_Top1"),
                        Info_Top2 = reader.Get<string>("Info_Top2"),
                    });
                }
            }
            // Returns an empty list when the query yields no rows.
            return list;
        }
    }
}
