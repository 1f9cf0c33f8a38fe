/*
 * Builds SupportCal records from an SQLite query. Parse executes the command, reads each row's
 * thirteen columns by position (0 for ID through 12 for Info_2) and collects one object per row.
 * Because the reads are positional, the command's SELECT must return the columns in exactly this
 * order. ID, FlrNo, Stlas_1, Stlas_2, Room_1 and Room_2 are plain int or double rather than
 * nullable, so a NULL in those columns is left as 0 and can't be told apart from a stored zero.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 支座计算表对象
    /// </summary>
    public class SupportCal
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 楼号
        /// </summary>
        public int FlrNo { get; set; }

        /// <summary>
        /// 构件序号
        /// </summary>
        public int? GouJian { get; set; }

        /// <summary>
        /// 左侧型钢ID
        /// </summary>
        public double Stlas_1 { get; set; }

        /// <summary>
        /// 右侧型钢ID
        /// </summary>
        public double Stlas_2 { get; set; }

        /// <summary>
        /// 左侧房间
        /// </summary>
        public int Room_1 { get; set; }

        /// <summary>
        /// 右侧房间
        /// </summary>
        public int Room_2 { get; set; }

        /// <summary>
        /// 左侧长度
        /// </summary>
        public int? Length_1 { get; set; }

        /// <summary>
        /// 右侧长度
        /// </summary>
        public int? Length_2 { get; set; }

        /// <summary>
        /// 左侧构件方位
        /// </summary>
        public int? Lwz_1 { get; set; }

        /// <summary>
        /// 右侧构件方位
        /// </summary>
        public int? Lwz_2 { get; set; }

        /// <summary>
        /// 左侧构件信息
        /// </summary>
        public string Info_1 { get; set; }

        /// <summary>
        /// 右侧构件信息
        /// </summary>
        public string Info_2 { get; set; }

        /// <summary>
        /// 从SQLiteCommand对象读取参数构造支座计算表记录列表
        /// </summary>
        /// <param name="command">SQLiteCommand对象</param>
        /// <returns>支座计算表对象列表</returns>
        public static List<SupportCal> Parse(SQLiteCommand command)
        {
            // Fails fast on a null command before any reader is opened.
            if (command == null)
                throw new ArgumentNullException("command");

            List<SupportCal> supportCals = new List<SupportCal>();
            // The using block disposes the reader after the last row, or on an exception, before
            // the list is handed back.
            using (SQLiteDataReader sqlDataReader = command.ExecuteReader())
            {
                while (sqlDataReader.Read())
                {
                    // A new record per row starts with 0 in the non-nullable fields and null in
                    // the nullable ones, and NULL columns keep those defaults.
                    SupportCal supportCal = new SupportCal();
                    // If column 0 is NULL, ID stays 0 rather than null, because ID is a
                    // non-nullable int.
                    if (!sqlDataReader.IsDBNull(0))
                        supportCal.ID = sqlDataReader.GetInt32(0);
                    if (!sqlDataReader.IsDBNull(1))
                        supportCal.FlrNo = sqlDataReader.GetInt32(1);
                    if (!sqlDataReader.IsDBNull(2))
                        supportCal.GouJian = sqlDataReader.GetInt32(2);
                    // Stlas_1 and Stlas_2 are read with GetDouble, unlike the other numeric
                    // columns, which use GetInt32. A NULL in either leaves 0.0.
                    if (!sqlDataReader.IsDBNull(3))
                        supportCal.Stlas_1 = sqlDataReader.GetDouble(3);
                    if (!sqlDataReader.IsDBNull(4))
                        supportCal.Stlas_2 = sqlDataReader.GetDouble(4);
                    if (!sqlDataReader.IsDBNull(5))
                        supportCal.Room_1 = sqlDataReader.GetInt32(5);
                    if (!sqlDataReader.IsDBNull(6))
                        supportCal.Room_2 = sqlDataReader.GetInt32(6);
                    // Length_1 and the fields after it are nullable. For example, a row with
                    // column 7 NULL gives Length_1 == null, while a NULL in column 5 would have
                    // left Room_1 at 0.
                    if (!sqlDataReader.IsDBNull(7))
                        supportCal.Length_1 = sqlDataReader.GetInt32(7);
                    if (!sqlDataReader.IsDBNull(8))
                        supportCal.Length_2 = sqlDataReader.GetInt32(8);
                    if (!sqlDataReader.IsDBNull(9))
                        supportCal.Lwz_1 = sqlDataReader.GetInt32(9);
                    if (!sqlDataReader.IsDBNull(10))
                        supportCal.Lwz_2 = sqlDataReader.GetInt32(10);
                    if (!sqlDataReader.IsDBNull(11))
                        supportCal.Info_1 = sqlDataReader.GetString(11);
                    if (!sqlDataReader.IsDBNull(12))
                        supportCal.Info_2 = sqlDataReader.GetString(12);

                    supportCals.Add(supportCal);
                }
            }

            // An empty result set returns an empty list, never null.
            return supportCals;
        }
    }
}
