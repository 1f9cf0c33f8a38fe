using System.Runtime.CompilerServices;
using RENLATIA.Common.Enum.RevitEntity;

namespace RENLATIA.Common.Model
{
    /// <summary>
    /// 交接设置项
    /// </summary>
    public class XcJoinOption
    {
        /// <summary>
        /// 作为框架梁交接
        /// </summary>
        public bool JoinByBeam { get; set; }

        /// <summary>
        /// 作为墙交接
        /// </summary>
        public bool JoinByWall { get; set; }

        /// <summary>
        /// 作为楼板交接
        /// </summary>
        public bool JoinByFloor { get; set; }

        /// <summary>
        /// 作为框架柱交接
        /// </summary>
        public bool JoinByColumn { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcJoinOption()
        {
            // All joins are off by default.
            JoinByBeam = false;
            JoinByWall = false;
            JoinByFloor = false;
            JoinByColumn = false;
        }

        /// <summary>
        /// 一组剪切关系：cutting 剪切 cut；isAll 为"全部"是否勾选，isChecked 为该组是否勾选
        /// </summary>
        public XcJoinOption(bool isAll, bool isChecked, SyntheticalComponentType cutting, SyntheticalComponentType cut, EnumComponentType cuttingType, EnumComponentType cutType) : this()
        {
            IsAll = isAll;
            IsChecked = isChecked;
            Cutting = cutting;
            Cut = cut;
            CuttingType = cuttingType;
            CutType = cutType;
        }

        /// <summary>
        /// "全部"是否勾选
        /// </summary>
        public bool IsAll { get; set; }

        /// <summary>
        /// 该组剪切关系是否勾选
        /// </summary>
        public bool IsChecked { get; set; }

        /// <summary>
        /// 剪切的构件类别
        /// </summary>
        public SyntheticalComponentType Cutting { get; set; }

        /// <summary>
        /// 被剪切的构件类别
        /// </summary>
        public SyntheticalComponentType Cut { get; set; }

        /// <summary>
        /// 剪切的构件类型
        /// </summary>
        public EnumComponentType CuttingType { get; set; }

        /// <summary>
        /// 被剪切的构件类型
        /// </summary>
        public EnumComponentType CutType { get; set; }
    }
}
