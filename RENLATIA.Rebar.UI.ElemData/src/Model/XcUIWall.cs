using System;
using Autodesk.Revit;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using MoreLinq;
using RENLATIA.DBHelper;
using Level = Autodesk.Revit.DB.Level;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    ///     XC墙模型属性
    /// </summary>
    public class XcUIWall : XcUIBaseElem
    {
        /// <summary>
        /// The constructor with an element still throws ApplicationException.
        /// </summary>
        public XcUIWall()
        {
        }

        public XcUIWall(Autodesk.Revit.DB.Element elem)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// A wall view of the given base info.
        /// </summary>
        public XcUIWall(XcWallBaseInfo wallInfo)
        {
            WallInfo = wallInfo;
        }

        /// <summary>
        ///     墙的基本信息
        /// </summary>
        public XcWallBaseInfo WallInfo { get; set; }

        /// <summary>
        ///     墙厚
        /// </summary>
        [XcDisplayName("厚度(mm)", "0")]
        public int Thickness { get; set; }

        /// <summary>
        ///     水平分布筋
        /// </summary>
        [XcDisplayName("水平分布筋", "0")]
        public string HorRebar { get; set; }

        /// <summary>
        ///     垂直分布筋
        /// </summary>
        [XcDisplayName("垂直分布筋", "0")]
        public string VerRebar { get; set; }

        /// <summary>
        ///     拉结筋
        /// </summary>
        [XcDisplayName("拉筋", "0")]
        public string PullBar { get; set; }

        /// <summary>
        ///     拉结筋是否加密
        /// </summary>
        [XcDisplayName("拉筋是否加密", "0")]
        public bool LajEncryption { get; set; }

        /// <summary>
        ///     左(下)拉筋加密区
        /// </summary>
        [XcDisplayName("左(下)拉筋加密区", "0")]
        public string LeftDownEncryption { get; set; }

        /// <summary>
        ///     右(上)拉筋加密区
        /// </summary>
        [XcDisplayName("右(上)拉筋加密区", "0")]
        public string RightUpEncryption { get; set; }

        /// <summary>
        ///     轴压比
        /// </summary>
        [XcDisplayName("轴压比", "0")]
        public string AxisPressRatio { get; set; }

        /// <summary>
        ///     其它钢筋
        /// </summary>
        [XcDisplayName("其它钢筋", "0")]
        public string OtherStirrup { get; set; }

        /// <summary>
        /// Level has no display attribute, unlike DownLevel and UpLevel.
        /// </summary>
        public string Level { get; set; }

        /// <summary>
        ///     底部标高
        /// </summary>
        [XcDisplayName("底部标高", "0")]
        public string DownLevel { get; set; }

        /// <summary>
        ///     顶部标高
        /// </summary>
        [XcDisplayName("顶部标高", "0")]
        public string UpLevel { get; set; }

        /// <summary>
        /// DownOffset is a double, and this wall has no matching up offset.
        /// </summary>
        public double DownOffset { get; set; }
    }
}
