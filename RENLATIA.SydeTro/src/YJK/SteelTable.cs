/*
 * Maps rows of an SQLite query onto SteelTable records. Parse runs the given command, walks every
 * returned row and copies eleven columns by position into nullable properties, making one new
 * object per row. Because fields are read by index (0 for ID up to 10 for Info), the command's
 * SELECT must list its columns in that order. A NULL column leaves its property null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 型钢表对象
    /// </summary>
    public class SteelTable
    {
        /// <summary>
        /// ID
        /// </summary>
        public int? ID { get; set; }

        /// <summary>
        /// 楼号
        /// </summary>
        public int? FlrNo { get; set; }

        /// <summary>
        /// 编号
        /// </summary>
        public int? Bh { get; set; }

        /// <summary>
        /// 构件类型
        /// </summary>
        public int? Itype { get; set; }

        /// <summary>
        /// 左侧长度
        /// </summary>
        public int? Llen { get; set; }

        /// <summary>
        /// 右侧长度
        /// </summary>
        public int? Rlen { get; set; }

        /// <summary>
        /// 左侧转角
        /// </summary>
        public int? Lwz { get; set; }

        /// <summary>
        /// 右侧转角
        /// </summary>
        public int? Rwz { get; set; }

        /// <summary>
        /// 布置方式
        /// </summary>
        public int? Detail { get; set; }

        /// <summary>
        /// 是否自定义
        /// </summary>
        public int? Udefine { get; set; }

        /// <summary>
        /// 构件信息
        /// </summary>
        public string Info { get; set; }

        /// <summary>
        /// 从SQLiteCommand对象读取参数构造型钢表记录列表
        /// </summary>
        /// <param name="command">SQLiteCommand对象</param>
        /// <returns>型钢表对象列表</returns>
        public static List<SteelTable> Parse(SQLiteCommand command)
        {
            // A null command is rejected before any query runs, so no reader is opened.
            if (command == null)
                throw new ArgumentNullException("command");

            // This list is returned even when the query yields no rows, so callers get an empty
            // list rather than null.
            List<SteelTable> steelTables = new List<SteelTable>();
            // The using block disposes the reader once all rows are read, or if a read throws,
            // before the list is returned.
            using (SQLiteDataReader sqlDataReader = command.ExecuteReader())
            {
                while (sqlDataReader.Read())
                {
                    // Each row gets a fresh object whose properties all start null, so any column
                    // skipped by the IsDBNull checks below stays null.
                    SteelTable steelTable = new SteelTable();
                    // Each IsDBNull guard comes before its typed read because GetInt32 or
                    // GetString on a NULL column would throw. For example, a row whose column 3 is
                    // NULL yields Itype == null.
                    if (!sqlDataReader.IsDBNull(0))
                        steelTable.ID = sqlDataReader.GetInt32(0);
                    if (!sqlDataReader.IsDBNull(1))
                        steelTable.FlrNo = sqlDataReader.GetInt32(1);
                    if (!sqlDataReader.IsDBNull(2))
                        steelTable.Bh = sqlDataReader.GetInt32(2);
                    if (!sqlDataReader.IsDBNull(3))
                        steelTable.Itype = sqlDataReader.GetInt32(3);
                    if (!sqlDataReader.IsDBNull(4))
                        steelTable.Llen = sqlDataReader.GetInt32(4);
                    if (!sqlDataReader.IsDBNull(5))
                        steelTable.Rlen = sqlDataReader.GetInt32(5);
                    if (!sqlDataReader.IsDBNull(6))
                        steelTable.Lwz = sqlDataReader.GetInt32(6);
                    if (!sqlDataReader.IsDBNull(7))
                        steelTable.Rwz = sqlDataReader.GetInt32(7);
                    if (!sqlDataReader.IsDBNull(8))
                        steelTable.Detail = sqlDataReader.GetInt32(8);
                    if (!sqlDataReader.IsDBNull(9))
                        steelTable.Udefine = sqlDataReader.GetInt32(9);
                    if (!sqlDataReader.IsDBNull(10))
                        steelTable.Info = sqlDataReader.GetString(10);

                    steelTables.Add(steelTable);
                }
            }

            return steelTables;
        }
    }
}
