/*
 * Row type for a per-floor table read from a SQLite database. Parse runs the given command and
 * turns each returned row into one instance, in the order the reader yields them.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 附加表
    /// </summary>
    public class AdditionalTable
    {
        /// <summary>
        /// 层号
        /// </summary>
        public int FlrNo { get; set; }
        /// <summary>
        /// 总贴角钢件数
        /// </summary>
        public int BottomJsNum { get; set; }
        /// <summary>
        /// 总支撑角钢件数
        /// </summary>
        public int SupportJsNum { get; set; }
        /// <summary>
        /// 钢筋表
        /// </summary>
        public int? GjbNum { get; set; }
        /// <summary>
        /// 钢筋表编号
        /// </summary>
        public int? GjbId { get; set; }
        /// <summary>
        /// 结构平面图的装配梁对应的主楼层号
        /// </summary>
        public int? JzlID { get; set; }
        /// <summary>
        /// 预应力梁信息，它是输入信息之一，但是CAD原码中未找到
        /// </summary>
        public int? NBeam_ydb { get; set; }
        /// <summary>
        /// 预应力墙信息，它是输入信息之一，但是CAD源码中未找到
        /// </summary>
        public int? NWall_ydb { get; set; }
        /// <summary>
        /// 预应力次梁信息，它是输入信息之一，但是CAD源码中未找到
        /// </summary>
        public int? NSubbeam_ydb { get; set; }
        /// <summary>
        /// 未知属性
        /// </summary>
        public int? NRoom_ydb { get; set; }
        /// <summary>
        /// 上部钢筋总数
        /// </summary>
        public int? NumSlabTopBar { get; set; }

        public static List<AdditionalTable> Parse(SQLiteCommand command)
        {
            List<AdditionalTable> additionalTables= new List<AdditionalTable>();
            // The command must select every column named below, since each is read by name.
            SQLiteDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                // FlrNo falls back to 0 on DBNull. BottomJsNum and SupportJsNum go through
                // ToString and int.Parse, so DBNull or non-numeric text makes them throw. Each
                // nullable field uses as int?, which gives null unless the stored value is boxed
                // as Int32.
                AdditionalTable anno = new AdditionalTable()
                {
                    FlrNo = reader["FlrNo"] == DBNull.Value ? 0 : int.Parse(reader["FlrNo"].ToString()),
                    BottomJsNum = int.Parse(reader["BottomJsNum"].ToString()),
                    SupportJsNum = int.Parse(reader["SupportJsNum"].ToString()),
                    GjbNum = reader["GjbNum"] as int?,
                    GjbId = reader["GjbId"] as int?,
                    JzlID = reader["JzlID"] as int?,
                    NBeam_ydb = reader["NBeam_ydb"] as int?,
                    NWall_ydb = reader["NWall_ydb"] as int?,
                    NSubbeam_ydb = reader["NSubbeam_ydb"] as int?,
                    NRoom_ydb = reader["NRoom_ydb"] as int?,
                    NumSlabTopBar = reader["NumSlabTopBar"] as int?
                };

                additionalTables.Add(anno);
            }

            // An empty result set gives an empty list, not null.
            return additionalTables;
        }
    }
}
