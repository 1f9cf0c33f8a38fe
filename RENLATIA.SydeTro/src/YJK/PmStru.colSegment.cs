using System;
using System.Collections.Generic;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 节点柱单元数据记录
    /// </summary>
    public class ColSeg
    {
        /// <summary>
        /// 节点柱单元_ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 所在楼层ID_FK
        /// </summary>
        public int FloorID { get; set; }

        /// <summary>
        /// 截面定义
        /// </summary>
        public string SectDef { get; set; }

        /// <summary>
        /// 柱底节点X坐标值
        /// </summary>
        public double JointX { get; set; }

        /// <summary>
        /// 柱底节点Y坐标值
        /// </summary>
        public double JointY { get; set; }

        /// <summary>
        /// 偏心X
        /// </summary>
        public double EccX { get; set; }

        /// <summary>
        /// 偏心Y
        /// </summary>
        public double EccY { get; set; }

        /// <summary>
        /// 截面转角
        /// </summary>
        public double Rotation { get; set; }

        /// <summary>
        /// 构件材料代码
        /// </summary>
        public int EMID { get; set; }

        /// <summary>
        /// 解析节点柱单元数据
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static List<ColSeg> Parse(System.Data.SQLite.SQLiteCommand command)
        {
            throw new ApplicationException();
        }
    }
}
