using System;

namespace RENLATIA.Rebar.UI.ViewModel
{
    /// <summary>
    /// 板负筋信息实体
    /// </summary>
    [Serializable]
    public class XcRampNegativeRebarInfo
    {
        /// <summary>
        /// 钢筋信息
        /// </summary>
        public string RebarInfo { get; set; }

        /// <summary>
        /// 单侧标注长度
        /// </summary>
        public int SingleLenth { get; set; }
        /// <summary>
        /// 双侧右上标注长度
        /// </summary>
        public int UpRightLength { get; set; }
        /// <summary>
        /// 双侧左下标注长度
        /// </summary>
        public int DownLeftLength { get; set; }

        /// <summary>
        /// 向左标注
        /// </summary>
        public bool ToLeft { get; set; }
        /// <summary>
        /// 向右标注
        /// </summary>
        public bool ToRight { get; set; }
        /// <summary>
        /// 向上标注
        /// </summary>
        public bool ToUp { get; set; }
        /// <summary>
        /// 向下标注
        /// </summary>
        public bool ToDown { get; set; }

        /// <summary>
        /// 是否是单侧标注
        /// </summary>
        public bool IsSingleSideMark { get; set; }

        /// <summary>
        /// 是否是双侧标注
        /// </summary>
        public bool IsDoubleSideMark { get; set; }

    }
    /// <summary>
    /// 无筋的构件模型
    /// </summary>
    public class SumNoRebarElem
    {
        /// <summary>
        /// 构件所在标高
        /// </summary>
        public double LevelElevation { get; set; }

        /// <summary>
        /// 构件所在标高的名称
        /// </summary>
        public string LevelName { get; set; }

        /// <summary>
        /// 构件所在类别
        /// </summary>
        public string CategoryName { get; set; }

        /// <summary>
        /// 构件名称
        /// </summary>
        public string ElemName { get; set; }

        /// <summary>
        /// 构件id
        /// </summary>
        public int ElemId { get; set; }

    }
}
