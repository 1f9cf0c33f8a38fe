/*
 * Carries one column section detail: outline and inner point lists, bar collections, the named bar
 * groups from JJ to HRight, section data and stirrup results from a second pass. The constructor
 * gives every list and every group an empty instance, so callers can add to them straight away;
 * LstOutLines, LstInnerLines and Columnsize stay null until assigned. SortUserOrder and GetBXLens
 * read the groups in place. The first reorders the bars inside every group except JJ by UserOrder.
 * The second measures gaps along the lowest row of JJ bars together with the BMJ bars.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using RENLATIA.Common.RevitEx;
using RENLATIA.Common.Revit.Model.Rebar;

namespace RENLATIA.Common.Model
{
    /// <summary>
    /// 图纸详图柱详图信息
    /// </summary>
    [Serializable]
    public class XcColumnDetail
    {
        /// <summary>
        /// 外皮轴线闭合坐标点集合
        /// </summary>
        public List<XcXyz> OutEndPoints { get; set; }
        /// <summary>
        /// 内部轴线闭合坐标点集合
        /// </summary>
        public List<XcXyz> InnerEndPoints { get; set; }
        /// <summary>
        /// 箍筋集合
        /// </summary>
        public List<XcStirrupInfo> Stirrups { get; set; }
        /// <summary>
        /// 角筋集合
        /// </summary>
        public List<XcLongBarInfo> LongBars { get; set; }
        /// <summary>
        /// 角筋Horn型角筋集合
        /// </summary>
        public List<XcLongBarInfo> Horns { get; set; }
        /// <summary>
        /// 旋转角度
        /// </summary>
        public double Rotation { get; set; }
        /// <summary>
        /// 柱名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 柱直径
        /// </summary>
        public double Diameter { get; set; }

        /// <summary>
        /// 柱详图所在坐标
        /// </summary>
        public XcXyz Location { get; set; }

        /// <summary>
        /// 柱与墙交接处墙面坐标点
        /// </summary>
        public List<List<XcXyz>> JoinPoints { get; set; }

        /// <summary>
        /// 柱与墙交接处墙体钢筋
        /// </summary>
        public List<XcLongBarInfo> JoinWallLongBars { get; set; }

        /// <summary>
        /// 角筋
        /// </summary>
        public XcLongBaseInfo JJ { get; set; }
        /// <summary>
        /// B边中筋
        /// </summary>
        public XcLongBaseInfo BMJ { get; set; }
        /// <summary>
        /// H边中筋
        /// </summary>
        public XcLongBaseInfo HMJ { get; set; }
        /// <summary>
        /// 拉筋
        /// </summary>
        public XcLongBaseInfo LJ { get; set; }
        /// <summary>
        /// B边左侧纵筋
        /// </summary>
        public XcLongBaseInfo BLeft { get; set; }
        /// <summary>
        /// B边右侧纵筋
        /// </summary>
        public XcLongBaseInfo BRight { get; set; }
        /// <summary>
        /// H边左侧纵筋
        /// </summary>
        public XcLongBaseInfo HLeft { get; set; }
        /// <summary>
        /// H边右侧纵筋
        /// </summary>
        public XcLongBaseInfo HRight { get; set; }
        /// <summary>
        /// 柱截面尺寸
        /// </summary>
        public XcSection Columnsize { get; set; }
        /// <summary>
        /// B边所在面的标高
        /// </summary>
        public double BFaceLoc { get; set; }
        /// <summary>
        /// 基本长度（钢筋直径的倍数所依据的长度）
        /// </summary>
        public double XBaseLen { get; set; }
        /// <summary>
        /// 钢筋类型
        /// </summary>
        public string BarType { get; set; }
        /// <summary>
        /// 柱截面顶点（毫米，相对柱的包围盒最小点）
        /// </summary>
        public List<XcXyz> ColVertexes { get; set; } = new List<XcXyz>();
        /// <summary>
        /// 箍筋数量
        /// </summary>
        public int StirrupNum { get; set; }
        /// <summary>
        /// 箍筋的二次计算详细，按层
        /// </summary>
        public Dictionary<int, RalvoZaInfo> DicColumnStrriupt { get; set; } = new Dictionary<int, RalvoZaInfo>();
        /// <summary>
        /// 柱轮廓点与柱心线
        /// </summary>
        public List<XYZ> LstOutLines { get; set; }
        /// <summary>
        /// Gets no initial value, so it stays null until a caller assigns it.
        /// </summary>
        public List<Line> LstInnerLines { get; set; }
        /// <summary>
        /// 二次计算得到的箍筋
        /// </summary>
        public List<XcStirrupInfo> LstColumnStrriupt { get; set; } = new List<XcStirrupInfo>();

        /// <summary>
        /// 除角筋外的各组，按编号的整体顺序
        /// </summary>
        private IEnumerable<XcLongBaseInfo> OrderedGroups()
        {
            // The order is fixed as BMJ, HMJ, LJ, BLeft, BRight, HLeft, HRight; JJ is left out,
            // and any group set to null after construction is skipped.
            return new[] { BMJ, HMJ, LJ, BLeft, BRight, HLeft, HRight }.Where(o => o != null);
        }

        /// <summary>
        /// 各组纵筋按编号（原来整体的顺序）排序
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SortUserOrder()
        {
            foreach (var group in OrderedGroups())
            {
                // Each group gets a new list; OrderBy is stable, so bars with equal UserOrder keep
                // their previous relative order, and bars never move between groups.
                group.LongBarInfos = group.LongBarInfos.OrderBy(o => o.UserOrder).ToList();
            }
        }

        /// <summary>
        /// B边（Y 最小的一边）上角筋与B边中筋沿 X 的相邻间距，从 X 小的一端起
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<double> GetBXLens()
        {
            var lens = new List<double>();
            // A missing or empty JJ group gives an empty list even when BMJ has bars.
            if (JJ == null || JJ.LongBarInfos.Count == 0)
            {
                return lens;
            }
            // JJ bars above this lowest row are ignored.
            double minY = JJ.LongBarInfos.Min(o => o.Location.Y);
            // Rows match within the 1e-6 tolerance of IsAlmostEqual; BMJ bars join whatever their
            // Y, and a null BMJ adds nothing.
            var xs = JJ.LongBarInfos.Where(o => o.Location.Y.IsAlmostEqual(minY)).Concat(BMJ?.LongBarInfos ?? new List<XcLongBarInfo>())
                .Select(o => o.Location.X).OrderBy(x => x).ToList();
            // Example: JJ at (0,0), (600,0), (0,600), (600,600) and BMJ at X 200 and 400 give X
            // values 0, 200, 400, 600 and gaps 200, 200, 200; two bars sharing an X give a gap of
            // 0.
            for (int i = 1; i < xs.Count; i++)
            {
                lens.Add(xs[i] - xs[i - 1]);
            }
            return lens;
        }

        /// <summary>
        /// Rotation, Name, Diameter and Location get fixed starting values, and the group
        /// properties get empty XcLongBaseInfo objects rather than null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcColumnDetail()
        {
            // Collections start empty, never null, so Count and Add work on a fresh detail.
            OutEndPoints = new List<XcXyz>();
            InnerEndPoints = new List<XcXyz>();
            Stirrups = new List<XcStirrupInfo>();
            LongBars = new List<XcLongBarInfo>();
            Horns = new List<XcLongBarInfo>();
            // New details start with a rotation of π, not 0.
            Rotation = Math.PI;
            Name = "";
            Diameter = 0;
            Location = new XcXyz();
            JoinPoints = new List<List<XcXyz>>();
            JoinWallLongBars = new List<XcLongBarInfo>();
            // Each group starts as an empty instance, so OrderedGroups yields all seven until a
            // caller sets one to null.
            JJ = new XcLongBaseInfo();
            BMJ = new XcLongBaseInfo();
            HMJ = new XcLongBaseInfo();
            LJ = new XcLongBaseInfo();
            BLeft = new XcLongBaseInfo();
            BRight = new XcLongBaseInfo();
            HLeft = new XcLongBaseInfo();
            HRight = new XcLongBaseInfo();
        }
    }
}
