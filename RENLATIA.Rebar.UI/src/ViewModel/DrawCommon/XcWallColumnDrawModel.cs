/*
 * Holds the reinforcement drawn on a wall or column section and carries out the steps of the
 * drawing canvas. The constructor builds one rebar line per outline edge, moved in by the cover.
 * Faces picked from these lines go into DicColumRebar, and bars, stirrups and hook bars are then
 * placed on them. Each step that changes the faces or bar lists calls Save before the change,
 * which pushes a snapshot onto the undo stack and empties redo, so Undo and Redo swap whole
 * snapshots. Two-click picks build up in hookPicks and stirrupPicks until they are complete, and
 * GetGroupDetail and Draw read the current state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Autodesk.Revit.DB;
using CADImport.FaceModule;
using RENLATIA.Common.Model;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.Utils;

namespace RENLATIA.Rebar.ViewModel.DrawCommon
{
    /// <summary>
    /// 墙柱截面的配筋：截面轮廓，画了纵筋线的面，纵筋、箍筋与拉筋；每次修改都可撤销与恢复
    /// </summary>
    public class XcWallColumnDrawModel
    {
        /// <summary>
        /// 两点看作同一点的距离（英尺）
        /// </summary>
        private const double Tolerance = 1e-3;

        /// <summary>
        /// CornerDiameter and MiddleDiameter are not in the snapshots, so Undo and Redo leave them
        /// unchanged.
        /// </summary>
        private readonly Stack<Snapshot> undo = new Stack<Snapshot>();
        private readonly Stack<Snapshot> redo = new Stack<Snapshot>();

        /// <summary>
        /// 正在选的拉筋的第一根纵筋
        /// </summary>
        private readonly List<XYZ> hookPicks = new List<XYZ>();

        /// <summary>
        /// 正在选的箍筋已经过的纵筋
        /// </summary>
        private readonly List<XYZ> stirrupPicks = new List<XYZ>();

        /// <summary>
        /// 由窗口的绘制数据建立：“Jj”第一个点之后为截面轮廓（第一个是转换时加入的无效点）
        /// </summary>
        public XcWallColumnDrawModel(Dictionary<string, List<XYZ>> dicDrawData, double cover, double maxSpacing)
        {
            // A dictionary without the "Jj" key throws KeyNotFoundException here.
            OutLine = dicDrawData["Jj"].Skip(1).ToList();
            Cover = cover;
            MaxSpacing = maxSpacing;
            // The outline's edges moved in by the cover, each from its crossing with the one before
            // to its crossing with the one after.
            List<Line> lines = new AutoSetRebarCom().GetLines(OutLine, -cover);
            RebarLines = new List<Line>();
            for (var i = 0; i < lines.Count; i++)
            {
                // The modulo wraps the neighbours, so edge 0 starts where the last edge crosses
                // it, and the last edge ends where it crosses edge 0. Each line's start is
                // therefore the corner shared with the previous face, and Corners reads that
                // start.
                RebarLines.Add(Line.CreateBound(Cross(lines[(i + lines.Count - 1) % lines.Count], lines[i]), Cross(lines[i], lines[(i + 1) % lines.Count])));
            }
        }

        /// <summary>
        /// 截面轮廓（逆时针）
        /// </summary>
        public List<XYZ> OutLine { get; }

        /// <summary>
        /// 纵筋中心到截面边的距离（英尺）
        /// </summary>
        public double Cover { get; }

        /// <summary>
        /// 纵筋的最大间距（英尺）
        /// </summary>
        public double MaxSpacing { get; }

        /// <summary>
        /// 角筋直径（毫米）；0 时为详图的默认直径
        /// </summary>
        public int CornerDiameter { get; set; }

        /// <summary>
        /// 中部筋直径（毫米）；0 时为详图的默认直径
        /// </summary>
        public int MiddleDiameter { get; set; }

        /// <summary>
        /// 各面的纵筋线，按面的序号
        /// </summary>
        public List<Line> RebarLines { get; }

        /// <summary>
        /// 画了纵筋线的面：面的序号与纵筋线
        /// </summary>
        public Dictionary<int, Line> DicColumRebar { get; private set; } = new Dictionary<int, Line>();

        /// <summary>
        /// 纵筋
        /// </summary>
        public List<XYZ> Rebars { get; private set; } = new List<XYZ>();

        /// <summary>
        /// 箍筋：依次经过的纵筋，首尾相连
        /// </summary>
        public List<List<XYZ>> Stirrups { get; private set; } = new List<List<XYZ>>();

        /// <summary>
        /// 拉筋：两端的纵筋
        /// </summary>
        public List<List<XYZ>> HookBars { get; private set; } = new List<List<XYZ>>();

        /// <summary>
        /// 纵筋线的角点（相邻两面纵筋线的交点），按面的序号
        /// </summary>
        public List<XYZ> Corners => RebarLines.Select(o => o.GetEndPoint(0)).ToList();

        /// <summary>
        /// 修改钢筋直径：角筋、中部筋或全部纵筋
        /// </summary>
        public void SetDiameter(int diameter, XcZjRebarType zjType)
        {
            // Zb changes only the middle diameter, Jb only the corner diameter, and any other type
            // changes both.
            if (zjType != XcZjRebarType.Zb)
            {
                CornerDiameter = diameter;
            }

            if (zjType != XcZjRebarType.Jb)
            {
                MiddleDiameter = diameter;
            }
        }

        /// <summary>
        /// 是否已选了拉筋的第一根纵筋
        /// </summary>
        public bool GetHookState()
        {
            return hookPicks.Count > 0;
        }

        /// <summary>
        /// 离点最近的面画纵筋线
        /// </summary>
        public void DrawEdgeRebar(XYZ point)
        {
            var index = NearestLine(point);
            // Picking a face that is already drawn changes nothing and records no undo step.
            if (!DicColumRebar.ContainsKey(index))
            {
                Save();
                DicColumRebar.Add(index, RebarLines[index]);
            }
        }

        /// <summary>
        /// 在画了纵筋线的面上生成竖向钢筋：两端各一根，中间均分，间距不大于最大间距
        /// </summary>
        public void DrewHengdiRein()
        {
            Save();
            AddFaceRebars();
        }

        /// <summary>
        /// 在离点最近的纵筋线上、点的垂足处加一根纵筋
        /// </summary>
        public void AddSingleRebar(XYZ point)
        {
            Line line = RebarLines[NearestLine(point)];
            XYZ a = line.GetEndPoint(0), d = line.GetEndPoint(1) - a;
            // t is the point's projection onto the line as a fraction of its length, clamped to
            // the segment. For example, with a line from (0,0) to (2,0) and the point (3,1), t =
            // 6/4 = 1.5, which is clamped to 1 and gives the end (2,0).
            double t = Math.Max(0, Math.Min(1, (point - a).DotProduct(d) / d.DotProduct(d)));
            // The snapshot is taken even when AddRebar then finds a bar within Tolerance and adds
            // nothing.
            Save();
            AddRebar(a + d * t);
        }

        /// <summary>
        /// 选拉筋两端的纵筋：第二根选中时成一根拉筋
        /// </summary>
        public void PickHookBar(XYZ point)
        {
            XYZ bar = NearestRebar(point);
            // With no bars the result is null and nothing happens, and picking the first end again
            // is ignored, so the two ends are different bars.
            if (bar == null || hookPicks.Contains(bar))
            {
                return;
            }

            hookPicks.Add(bar);
            // Only a completed pair is saved and added; a pending first pick is kept outside the
            // snapshots.
            if (hookPicks.Count == 2)
            {
                Save();
                HookBars.Add(new List<XYZ>(hookPicks));
                hookPicks.Clear();
            }
        }

        /// <summary>
        /// 依次选箍筋经过的纵筋：经过三根以上后再选第一根时成一道箍筋
        /// </summary>
        public void PickStirrupBar(XYZ point)
        {
            XYZ bar = NearestRebar(point);
            if (bar == null)
            {
                return;
            }

            // Closing needs at least three bars already picked and a pick of the first one, while
            // any other bar already in the list is ignored. For example, picks A, B, C and then A
            // give the stirrup A-B-C, which Draw closes as a polygon.
            if (stirrupPicks.Count > 2 && bar == stirrupPicks[0])
            {
                Save();
                Stirrups.Add(new List<XYZ>(stirrupPicks));
                stirrupPicks.Clear();
            }
            else if (!stirrupPicks.Contains(bar))
            {
                stirrupPicks.Add(bar);
            }
        }

        /// <summary>
        /// 环形箍筋：依次经过各角点上的纵筋
        /// </summary>
        public void CreateLacing()
        {
            Save();
            AddLacing();
        }

        /// <summary>
        /// 自动生成钢筋：各面画纵筋线，生成竖向钢筋与环形箍筋
        /// </summary>
        public void AutoMatch()
        {
            // One snapshot covers the whole automatic step, so a single Undo reverts the faces,
            // bars and lacing together.
            Save();
            for (var i = 0; i < RebarLines.Count; i++)
            {
                // The indexer sets faces that are already present again, where Add would throw.
                DicColumRebar[i] = RebarLines[i];
            }

            AddFaceRebars();
            AddLacing();
        }

        /// <summary>
        /// 删除钢筋：纵筋、箍筋与拉筋，纵筋线留下
        /// </summary>
        public void DelRebar()
        {
            Save();
            Rebars = new List<XYZ>();
            Stirrups = new List<List<XYZ>>();
            HookBars = new List<List<XYZ>>();
            hookPicks.Clear();
            stirrupPicks.Clear();
        }

        /// <summary>
        /// 删除所有绘制的图形
        /// </summary>
        public void DelAll()
        {
            // DelRebar takes the only snapshot before anything is cleared, so one Undo brings back
            // the faces as well as the bars.
            DelRebar();
            DicColumRebar = new Dictionary<int, Line>();
        }

        /// <summary>
        /// 撤销上一次修改
        /// </summary>
        public void Undo()
        {
            if (undo.Count > 0)
            {
                // The current state goes to redo before the restore, so Redo can return to it; an
                // empty undo stack makes the call do nothing.
                redo.Push(new Snapshot(this));
                undo.Pop().Restore(this);
            }
        }

        /// <summary>
        /// 恢复撤销的修改
        /// </summary>
        public void Redo()
        {
            if (redo.Count > 0)
            {
                undo.Push(new Snapshot(this));
                redo.Pop().Restore(this);
            }
        }

        /// <summary>
        /// 柱详图：角点上的纵筋为角筋，其余为中间筋（GroupDetailConvert.ConvertToColDetail），
        /// 截面轮廓、纵筋线角点、箍筋与拉筋
        /// </summary>
        public XcColumnDetail GetGroupDetail()
        {
            List<XYZ> corners = Corners;
            // Bars within Tolerance of a rebar-line corner are corner bars ("Jj") and the rest are
            // middle bars ("BMZj"), so each bar falls in exactly one group.
            var dic = new Dictionary<string, List<XYZ>>
            {
                { "Jj", Rebars.Where(o => corners.Any(c => c.DistanceTo(o) < Tolerance)).ToList() },
                { "BMZj", Rebars.Where(o => !corners.Any(c => c.DistanceTo(o) < Tolerance)).ToList() }
            };
            XcColumnDetail detail = new GroupDetailConvert().ConvertToColDetail(dic);
            foreach (var (group, diameter) in new[] { (detail.JJ, CornerDiameter), (detail.BMJ, MiddleDiameter) })
            {
                // A diameter of 0 keeps what ConvertToColDetail set, and a positive one overrides
                // the group and each of its bars.
                if (diameter > 0)
                {
                    group.Diameter = diameter;
                    group.LongBarInfos.ForEach(o => o.Diameter = diameter);
                }
            }

            detail.OutEndPoints = OutLine.Select(o => o.Convert()).ToList();
            detail.InnerEndPoints = corners.Select(o => o.Convert()).ToList();
            // Hook bars go into the same list as the stirrups, as two-point entries after all the
            // closed stirrups.
            detail.Stirrups = Stirrups.Concat(HookBars).Select(o => new XcStirrupInfo { Locations = o.Select(p => p.Convert()).ToList() }).ToList();
            return detail;
        }

        /// <summary>
        /// 画截面（图纸坐标）：轮廓、纵筋线、箍筋、拉筋与纵筋
        /// </summary>
        public void Draw(Graphics graphics)
        {
            graphics.DrawPolygon(Pens.Gray, OutLine.Select(ToPoint).ToArray());
            foreach (Line line in DicColumRebar.Values)
            {
                graphics.DrawLine(Pens.Blue, ToPoint(line.GetEndPoint(0)), ToPoint(line.GetEndPoint(1)));
            }

            foreach (List<XYZ> stirrup in Stirrups)
            {
                graphics.DrawPolygon(Pens.Green, stirrup.Select(ToPoint).ToArray());
            }

            foreach (List<XYZ> hook in HookBars)
            {
                graphics.DrawLine(Pens.Green, ToPoint(hook[0]), ToPoint(hook[1]));
            }

            // Bars are drawn last so they sit on top of the lines, as dots whose radius is a third
            // of the cover; a cover of 0.15 gives a radius of 0.05.
            var radius = (float)(Cover / 3);
            foreach (XYZ bar in Rebars)
            {
                graphics.FillEllipse(Brushes.Red, (float)bar.X - radius, (float)bar.Y - radius, radius * 2, radius * 2);
            }
        }

        /// <summary>
        /// 画截面，并标出光标处单根纵筋将落在的纵筋线
        /// </summary>
        public void DrawSingleLine(Graphics graphics, CADPictureBox cadPictBox)
        {
            // The screen cursor is turned into control and then drawing coordinates, so the
            // preview uses the same nearest-line choice as AddSingleRebar.
            CADImport.DPoint cursor = cadPictBox.GetRealPoint(cadPictBox.PointToClient(System.Windows.Forms.Cursor.Position));
            Line line = RebarLines[NearestLine(new XYZ(cursor.X, cursor.Y, 0))];
            graphics.DrawLine(Pens.Orange, ToPoint(line.GetEndPoint(0)), ToPoint(line.GetEndPoint(1)));
            // The section is drawn after the highlight, so its lines paint over it.
            Draw(graphics);
        }

        private static PointF ToPoint(XYZ point)
        {
            return new PointF((float)point.X, (float)point.Y);
        }

        /// <summary>
        /// 两条线（延长后）的交点；平行时为前一条线的终点
        /// </summary>
        private static XYZ Cross(Line first, Line second)
        {
            // Works in the XY plane: it finds t with p + d·t on the second line, where t = (r × e)
            // / (d × e). For example, a first line from (0,0) to (1,0) and a second from (2,-1) to
            // (2,1) give a denominator of 2 and t = 4/2 = 2, so the point is (2,0); Z comes from
            // the first line.
            XYZ p = first.GetEndPoint(0), d = first.GetEndPoint(1) - p, e = second.GetEndPoint(1) - second.GetEndPoint(0), r = second.GetEndPoint(0) - p;
            var denominator = d.X * e.Y - d.Y * e.X;
            if (Math.Abs(denominator) < 1e-12)
            {
                return first.GetEndPoint(1);
            }

            return p + d * ((r.X * e.Y - r.Y * e.X) / denominator);
        }

        private int NearestLine(XYZ point)
        {
            // On a tie the lowest index wins because OrderBy is stable, and an empty RebarLines
            // makes First throw.
            return RebarLines.IndexOf(RebarLines.OrderBy(o => o.Distance(point)).First());
        }

        private XYZ NearestRebar(XYZ point)
        {
            // Returns null when there are no bars, which PickHookBar and PickStirrupBar treat as
            // no pick.
            return Rebars.OrderBy(o => o.DistanceTo(point)).FirstOrDefault();
        }

        private void AddRebar(XYZ point)
        {
            // Bars closer than Tolerance count as one, so the ends shared by faces and repeated
            // generation add no doubles.
            if (!Rebars.Any(o => o.DistanceTo(point) < Tolerance))
            {
                Rebars.Add(point);
            }
        }

        private void AddFaceRebars()
        {
            foreach (Line line in DicColumRebar.Values)
            {
                // count is the number of gaps: the ceiling of length over MaxSpacing, at least
                // one, where the 1e-9 keeps an exact multiple from gaining a gap through rounding.
                // For example, a length of 1.0 with MaxSpacing 0.3 gives 3.33, so 4 gaps and 5
                // bars 0.25 apart.
                var count = Math.Max(1, (int)Math.Ceiling(line.Length / MaxSpacing - 1e-9));
                for (var i = 0; i <= count; i++)
                {
                    // Normalized parameters from 0 to count/count include both ends of the line.
                    AddRebar(line.Evaluate((double)i / count, true));
                }
            }
        }

        private void AddLacing()
        {
            // Corners are taken in face order, so the lacing runs round the section. A corner
            // without a bar is skipped, and fewer than three bars found add no stirrup.
            List<XYZ> bars = Corners.Select(c => Rebars.FirstOrDefault(o => o.DistanceTo(c) < Tolerance)).Where(o => o != null).ToList();
            if (bars.Count > 2)
            {
                Stirrups.Add(bars);
            }
        }

        /// <summary>
        /// 记下修改前的图形，以便撤销；新的修改后不能再恢复
        /// </summary>
        private void Save()
        {
            undo.Push(new Snapshot(this));
            redo.Clear();
        }

        /// <summary>
        /// 某一时刻画的图形
        /// </summary>
        private class Snapshot
        {
            private readonly Dictionary<int, Line> faces;
            private readonly List<XYZ> rebars;
            private readonly List<List<XYZ>> stirrups;
            private readonly List<List<XYZ>> hookBars;

            public Snapshot(XcWallColumnDrawModel model)
            {
                // The lists are copied, the inner ones as well, so later edits to the model's
                // lists do not reach the snapshot; the XYZ and Line objects themselves are shared.
                faces = new Dictionary<int, Line>(model.DicColumRebar);
                rebars = new List<XYZ>(model.Rebars);
                stirrups = model.Stirrups.Select(o => new List<XYZ>(o)).ToList();
                hookBars = model.HookBars.Select(o => new List<XYZ>(o)).ToList();
            }

            public void Restore(XcWallColumnDrawModel model)
            {
                // Restore copies again, so the model never holds the snapshot's own lists, and the
                // pending picks are cleared because they belong to the state being left.
                model.DicColumRebar = new Dictionary<int, Line>(faces);
                model.Rebars = new List<XYZ>(rebars);
                model.Stirrups = stirrups.Select(o => new List<XYZ>(o)).ToList();
                model.HookBars = hookBars.Select(o => new List<XYZ>(o)).ToList();
                model.hookPicks.Clear();
                model.stirrupPicks.Clear();
            }
        }
    }
}
