using Autodesk.Revit.DB;
using System.Collections.Generic;
using RENLATIA.Common.Revit.Model;
using RENLATIA.Common.Revit.Model.Wall;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Model
{
    /// <summary>
    /// 钢筋工具墙类
    /// </summary>
    public partial class XcWall : XcBaseWall
    {
        #region 钢筋配置属性
        /// <summary>
        /// 钢筋节点
        /// </summary>
        public XcNodeWall CurrentWallNode;
        /// <summary>
        /// 当前算量节点
        /// </summary>
        public XcCalWall CurrentWallCalNode;
        /// <summary>
        /// 当前钢筋搭接设置
        /// </summary>
        public List<XcLapSetting> CurrentLapSetting;

        /// <summary>
        /// 墙的左侧面线段
        /// </summary>
        public Line LeftLine { get; set; }
        /// <summary>
        /// 墙的右侧面线段
        /// </summary>
        public Line RightLine { get; set; }


        /// <summary>
        /// 墙朝向
        /// </summary>
        public XYZ WallOrientation;


        /// <summary>
        /// 钢筋所处首位置的元素
        /// </summary>
        public XcWallJoinedElement ElementAt0 { get; set; }
        /// <summary>
        /// 钢筋所处末位置的元素
        /// </summary>
        public XcWallJoinedElement ElementAt1 { get; set; }

        /// <summary>
        /// 工程信息  [0:抗震等级;1:设计等级等]
        /// </summary>
        public XcWallPjInfoTotal PjInfo { get; set; }
        /// <summary>
        /// 墙体伸出属性
        /// </summary>
        public XcWallAttachInfo AttachInfo { get; set; }
        /// <summary>
        /// 钢筋来自左侧（-1）,还是右侧面(1),之所以分左右侧面，是为了区分横向水平钢筋
        /// </summary>
        public int LeftOrRightRebar { get; set; }

        /// <summary>
        /// 墙的扩展参数
        /// </summary>
        public XcWallParameterInfo WallParamExtend { get; set; }

        /// <summary>
        /// 增加墙附着后的钢筋Offset数值上边界
        /// </summary>
        public double OffsetWallBaseMax { get; set; }
        /// <summary>
        /// 增加墙附着后的钢筋Offset数值下边界
        /// </summary>
        public double OffsetWallBaseMin { get; set; }

        /// <summary>
        /// 墙的算法（true：按重叠部分算）
        /// </summary>
        public string LapMode_Ver;

        /// <summary>
        /// 是否跨标高
        /// </summary>
        public bool IsLevelVary;
        #endregion

        #region 构造函数

        /// <summary>
        /// 钢筋工具墙类的构造函数
        /// </summary>
        /// <param name="elem">当前墙</param>
        public XcWall(Element elem) : base(elem)
        {
        }
        #endregion
    }
}
