using System;
using System.Collections.Generic;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 楼面连梁数据记录
    /// </summary>
    public class CntBeam
    {
        /// <summary>
        /// 楼面连梁_ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 所在楼层ID_FK
        /// </summary>
        public int FloorID { get; set; }

        /// <summary>
        /// 计算属性
        /// </summary>
        public int? Attrib { get; set; }

        /// <summary>
        /// 跨数
        /// </summary>
        public int SpanNum { get; set; }

        /// <summary>
        /// 梁的施工图信息
        /// </summary>
        public int RcCBID { get; set; }

        /// <summary>
        /// 施工图CB配筋
        /// </summary>
        public RcCB RcCB { get; set; }

        /// <summary>
        /// 解析连梁数据
        /// </summary>
        /// <param name="command"></param> 
        /// <returns></returns>
        public static List<CntBeam> Parse(System.Data.SQLite.SQLiteCommand command)
        {
            throw new ApplicationException();
        }
    }
}
