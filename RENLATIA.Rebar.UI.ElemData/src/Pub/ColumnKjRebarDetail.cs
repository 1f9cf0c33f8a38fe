/*
 * Builds the detailed rebar data (an XcColumnDetail) for one column and holds the point generators
 * for its stirrups. The ColumnKjRebarDetail constructor stores only the base column and the
 * short/long-side counts and layout types. ObjCommon and LstGuideLines are public fields the
 * caller must assign before GetInitDetail, which creates a new detail and runs the outline,
 * inner-line, main-bar and stirrup steps in that order. The stirrup step files stirrupInfo under
 * ObjCommon.Clxs and passes the outline points and guide lines to the detail. XcColumnService
 * supplies the Type*_Test generators that Stirrups chains, each feeding the span of its last
 * stirrup into the next call, before AddStirrupt turns the final point lists into XcStirrupInfo
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Autodesk.Revit.DB;
using RENLATIA.Common.Model;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Model;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.UI.ElemData.Pub
{
    /// <summary>
    /// 单个柱构件的二次进杜
    /// </summary>
    public class ColumnKjRebarDetail : XcColumnService
    {
        /// <summary>
        /// Set only by the constructor. Stirrups reads its stirrup vectors, Upbh and Cwght, and
        /// writes Upbh.Combstrriupthook; InitStrriupts reads ColumnDetail.StirrupNum through it.
        /// </summary>
        private XcUIBaseColumn _baseColumn;
        /// <summary>
        /// Replaced by a new XcColumnDetail at the start of every GetInitDetail, so InitStrriupts
        /// and AddStirrupt write into the detail that the current call returns.
        /// </summary>
        private XcColumnDetail columndetail;
        /// <summary>
        /// 是否有圆角
        /// </summary>
        public bool HasArcEdge = false;
        /// <summary>
        /// 柱外围线
        /// </summary>
        public List<Curve> LstOutCurve = null;
        /// <summary>
        /// 柱点位集合
        /// </summary>
        public List<XYZ> LstOutPoint = null;
        /// <summary>
        /// 所有的中线集合
        /// </summary>
        public List<Line> LstGuideLines = null;
        /// <summary>
        /// 公共的东西
        /// </summary>
        public AutoSetRebarCom ObjCommon;
        /// <summary>
        /// 内缩距离
        /// </summary>
        public double InnerOffset;
        /// <summary>
        /// 角部直径
        /// </summary>
        public int HornDiameter; 
        /// <summary>
        /// 柱旋转角度
        /// </summary>
        public double Rotation = 0;
        /// <summary>
        /// 两侧需要加缩进的长度
        /// </summary>
        public List<XYZ> LstJjPoints = null;

        /// <summary>
        /// 短边根数
        /// </summary>
        public int BNum = 0;
        /// <summary>
        /// 长边根数
        /// </summary>
        public int HNum = 0;
        /// <summary>
        /// 短边布筋方式
        /// </summary>
        public int BType = 0;
        /// <summary>
        /// 长边布筋方式
        /// </summary>
        public int HType = 0;

        /// <summary>
        /// 长边钢筋信息
        /// </summary>
        private RalvoZaInfo strHrebarinfo = null;
        /// <summary>
        /// 短边钢筋信息
        /// </summary>
        private RalvoZaInfo strBrebarinfo = null;
        /// <summary>
        /// 短边布筋方式布筋方式为2时所用
        /// </summary>
        private RalvoZaInfo stirrupInfo = null;
        /// <summary>
        /// 柱二次计算构造方法
        /// </summary>
        /// <param name="baseColumn">构件数据</param>
        /// <param name="bnum">短边根数</param>
        /// <param name="hnum">长边根数</param>
        /// <param name="btype">短边布筋方式</param>
        /// <param name="htype">长边布筋方式</param>
        public ColumnKjRebarDetail(XcUIBaseColumn baseColumn, int bnum, int btype, int hnum, int htype)
        {
            // Arguments arrive as short-side count, short-side type, long-side count, long-side
            // type. ObjCommon, LstGuideLines, LstOutPoint and the other public fields keep their
            // defaults until the caller assigns them.
            _baseColumn = baseColumn;
            BNum = bnum;
            BType = btype;
            HNum = hnum;
            HType = htype;
        }
        /// <summary>
        /// 初始化二次进杜详细数据
        /// </summary>
        public XcColumnDetail GetInitDetail()
        {
            // Because each call makes a fresh detail, a detail returned earlier is not altered by
            // a later call. The four steps must keep this order, since InitStrriupts hands
            // LstOutPoint and LstGuideLines to the detail as they stand once the earlier steps
            // have run.
            columndetail = new XcColumnDetail();
            //布筋
            //1.初始化外线
            InitOutLine();
            //2.初始化构件的内线
            InitInnerLine();
            //3.初始化构件内的主筋
            InitZj();
            //初始化柱钢筋
            InitStrriupts();
            return columndetail;
        }
        /// <summary>
        /// 初始化外线信息
        /// </summary>
        private void InitOutLine()
        {

        }
        /// <summary>
        /// 初始化里线信息
        /// </summary>
        private void InitInnerLine()
        {

        }
        /// <summary>
        /// 初始化主筋
        /// </summary>
        private void InitZj()
        {
            // Each call resets LstJjPoints to a new empty list. ObjCommon and LstGuideLines are
            // dereferenced below, so a null in either throws NullReferenceException; an empty
            // LstGuideLines simply skips the loop.
            LstJjPoints = new List<XYZ>();
            //需要内缩的缩进值
            double jjDoubleValue = (ObjCommon.Cover) * SysConfigModel.NUMBER_FOOT;
            //遍历，将line放在柱子的角部，外移保护层
            foreach (var item in LstGuideLines)
            {
                //将模型往上平移一个柱子截面中的起始高度
                //底柱根的钢筋高度
                //内柱根长度
                double colbottomroot = ObjCommon.Basecurrentheight.colbottomroot;
            }
        }
        /// <summary>
        /// 初始化箍筋
        /// </summary>
        private void InitStrriupts()
        {
            //初始化箍筋信息
            string geoId = "550fafd9-2bdd-4612-a33a-23d10ce6118e";
            // SysConfigModel.DicReGeo, _baseColumn.ColumnDetail and ObjCommon are all dereferenced
            // in this method, so each must be non-null by the time GetInitDetail reaches the
            // stirrup step.
            bool bfind = SysConfigModel.DicReGeo.ContainsKey(geoId);
            // The detail then gets stirrupInfo under the key ObjCommon.Clxs. Its LstOutLines and
            // LstInnerLines are assigned the same list objects held in LstOutPoint and
            // LstGuideLines, so later changes to those lists show through the detail.
            int stirrupCount = _baseColumn.ColumnDetail.StirrupNum;
           
            //存储箍筋二次进杜详细
            columndetail.DicColumnStrriupt.Add(ObjCommon.Clxs, stirrupInfo);
            //存储柱的轮廓线
            columndetail.LstOutLines = LstOutPoint;
            //存储柱心线
            columndetail.LstInnerLines = LstGuideLines;
           
        }
        /// <summary>
        /// 箍筋排序
        /// </summary>
        private void Stirrups()
        {
            //1计算内部筋的起始位置
            Line bottomEdge = LstGuideLines[3];
            // Collects the start point of every guide line, in order. The Type methods index this
            // list at [0] and [3], so LstGuideLines needs at least four lines, which
            // LstGuideLines[3] above also requires.
            List<XYZ> secEndPoints = new List<XYZ>();
            LstGuideLines.ForEach(o => secEndPoints.Add(o.GetEndPoint(0)));
            // points holds only secEndPoints, so points[points.Count - 1] in every call below is
            // that same start-point list.
            List<List<XYZ>> points = new List<List<XYZ>>();
            points.Add(secEndPoints);
            List<List<XYZ>> rebarspoints = new List<List<XYZ>>();
            rebarspoints = StirrupPartMother_Test(bottomEdge, bottomEdge.Length, this._baseColumn.StirrupYVector, _baseColumn.StirrupXVector, 1, 7, "EndHook", stirrupInfo);
            //所有的箍筋类型
            //2
            rebarspoints = Type3_1_Test(LstGuideLines[1], rebarspoints[rebarspoints.Count - 1][0].DistanceTo(rebarspoints[rebarspoints.Count - 1][1]), _baseColumn.StirrupXVector, points[points.Count - 1]);
            //4.1
            rebarspoints = Type4_1_Test(LstGuideLines[1], rebarspoints[rebarspoints.Count - 1][0].DistanceTo(rebarspoints[rebarspoints.Count - 1][1]), _baseColumn.StirrupXVector, points[points.Count - 1]);
            //4.2
            HNum += 3;
            // The increment changes the HNum field itself, so it persists and adds 3 on every run
            // of this method. The test passes only when HNum was 1 beforehand and
            // Upbh.LastCentrePoints has exactly two entries.
            if (HNum == 4 && _baseColumn.Upbh.LastCentrePoints.Length == 2)
            {
                // Type4_2_Test runs only when the two centre points compare equal. Its return
                // value is not assigned, so rebarspoints still holds the Type4_1_Test result
                // afterwards.
                if (_baseColumn.Upbh.LastCentrePoints[0] == _baseColumn.Upbh.LastCentrePoints[1])
                {
                    //可用4.1替代
                    Type4_2_Test(LstGuideLines[1], rebarspoints[rebarspoints.Count - 1][0].DistanceTo(rebarspoints[rebarspoints.Count - 1][1]), _baseColumn.StirrupXVector, points[points.Count - 1]);
                }
            }
            var xfindZj = LstGuideLines[0].GetEndPoint(0).Y;
            var sfindZj = LstGuideLines[1].GetEndPoint(0).X;
            double xjjValue = sfindZj;
            double sjjValue = xfindZj;

            // With Clxs equal to 0, the Upbh hook value is left as it is; any other Clxs copies
            // Cwght.Combstrriupthook into Upbh. The next step, Type5_1_Test, takes
            // LstGuideLines[1].Length directly instead of a span from the previous result.
            _baseColumn.Upbh.Combstrriupthook = ObjCommon.Clxs == 0 ? _baseColumn.Upbh.Combstrriupthook : _baseColumn.Cwght.Combstrriupthook;
            //5.1
            rebarspoints = Type5_1_Test(LstGuideLines[1], LstGuideLines[1].Length, _baseColumn.StirrupXVector, points[points.Count - 1]);

            //6.1
            rebarspoints = Type6_1_Test(LstGuideLines[1], rebarspoints[rebarspoints.Count - 1][0].DistanceTo(rebarspoints[rebarspoints.Count - 1][1]), _baseColumn.StirrupXVector, points[points.Count - 1]);
            //6.2
            rebarspoints = Type6_2_Test(LstGuideLines[1], rebarspoints[rebarspoints.Count - 1][0].DistanceTo(rebarspoints[rebarspoints.Count - 1][1]), _baseColumn.StirrupXVector, points[points.Count - 1]);
            //6.3
            rebarspoints = Type6_3_Test(LstGuideLines[1], rebarspoints[rebarspoints.Count - 1][0].DistanceTo(rebarspoints[rebarspoints.Count - 1][1]), _baseColumn.StirrupXVector, points[points.Count - 1]);
            //加缩进
            Line r = LstGuideLines[0];
            Line s = LstGuideLines[1];
            // Appends four points to every stirrup from Type6_3_Test after its own three points.
            // They are: the point on r shifted by StirrupXVector, that point on r, the point on s,
            // and the point on s shifted back by StirrupYVector. Each list grows from 3 to 7
            // points, at indices 3 to 6.
            for (int i = 0; i < rebarspoints.Count; i++)
            {
                rebarspoints[i].Add(r.Evaluate(xjjValue, false).Add(_baseColumn.StirrupXVector));
                rebarspoints[i].Add(r.Evaluate(xjjValue, false));
                rebarspoints[i].Add(s.Evaluate(sjjValue, false));
                rebarspoints[i].Add(s.Evaluate(sjjValue, false).Subtract(_baseColumn.StirrupYVector));
            }
            //7.1
            rebarspoints = Type7_1_Test(LstGuideLines[1], rebarspoints[rebarspoints.Count - 1][2].DistanceTo(rebarspoints[rebarspoints.Count - 1][3]), _baseColumn.StirrupXVector, points[points.Count - 1]);
            //8.1
            rebarspoints = Type8_1_Test(LstGuideLines[0], rebarspoints[rebarspoints.Count - 1][0].DistanceTo(rebarspoints[rebarspoints.Count - 1][1]), _baseColumn.StirrupYVector, points[points.Count - 1]);
            //9.1
            rebarspoints = Type9_1_Test(LstGuideLines[1], rebarspoints[rebarspoints.Count - 1][0].DistanceTo(rebarspoints[rebarspoints.Count - 1][1]), _baseColumn.StirrupXVector, points[points.Count - 1]);
            //10.1
            rebarspoints = Type10_1_Test(LstGuideLines[0], rebarspoints[rebarspoints.Count - 1][0].DistanceTo(rebarspoints[rebarspoints.Count - 1][1]), _baseColumn.StirrupYVector, points[points.Count - 1]);
            // Only the Type10_1_Test result reaches AddStirrupt; every earlier list served just to
            // derive the next call's length.
            AddStirrupt(rebarspoints);
            
        }
        /// <summary>
        /// 添加箍筋信息
        /// </summary>
        /// <param name="rebarspoints">箍筋点位</param>
        private void AddStirrupt(List<List<XYZ>> rebarspoints)
        {
            // Creates one XcStirrupInfo per point list, in list order. All of them share
            // stirrupInfo's diameter, direction, geometry id, count and length, and only the point
            // list differs, so stirrupInfo must be non-null.
            foreach (var item in rebarspoints)
            {
                XcStirrupInfo info = new XcStirrupInfo(stirrupInfo.OriginalDiameter,
                    stirrupInfo.RebarDirectionVec, item, stirrupInfo.OriginalGeoID, stirrupInfo.OriginalGeoCount, stirrupInfo.OriginalGeoLength);
                columndetail.LstColumnStrriupt.Add(info);
            }
           


        }
        /// <summary>
        /// 柱子箍筋二次计算：生成双侧箍筋
        /// </summary>
        /// <param name="sideLine">当箍筋的类型为独立箍筋时，需要沿着一条边来进行偏移。</param>
        /// <param name="lenght">一般而言在独立箍筋时使用柱子截面的大边来进行偏移</param>
        /// <param name="yVec">偏移生成的顺序从一条直线上往着偏移方向移动</param>
        /// <param name="xVec">箍筋的长度方向</param>
        /// <param name="num">需要偏移多少个箍筋，就该参数来控制</param>
        /// <param name="type">暂时未用到 ，为未来加上的</param>
        List<List<XYZ>> StirrupPartMother_Test(Line sideLine, double lenght, XYZ yVec, XYZ xVec, int num, int type, string BoHType, RalvoZaInfo rebarinfo)
        {
            List<List<XYZ>> rebarsPoint = new List<List<XYZ>>();
            //将钢筋信息传回来进行构件展示
            RalvoZaInfo rebarinfo1 = new RalvoZaInfo(rebarinfo, rebarinfo.RebarHookType1, rebarinfo.RebarHookType2, BoHType, rebarinfo.OriginalGeoID, rebarinfo.OriginalGeoCount, rebarinfo.OriginalGeoLength);
            // i runs from 0 to num - 1, so num = 1, as Stirrups passes, yields one stirrup, and
            // num of 0 or less yields an empty list.
            for (uint i = 0; i < num; ++i)
            {
                List<XYZ> points = new List<XYZ>();
                //o X方向偏移量
                XYZ o = XYZ.Zero;
                //i*yVec 表示往y方向偏移
                XYZ p1 = sideLine.Evaluate(XYZ.BasisZ.X + i * Convert.ToInt16(rebarinfo1.Reroundofset), false).Add(XYZ.BasisX.Multiply(Convert.ToInt16(rebarinfo1.Reroundofset))).Add(i * yVec * (1.5));
                XYZ p2 = p1.Add(lenght * xVec);
                // p3 steps back the full lenght from p2 and adds RebarDirectionVec times the
                // unconverted Reroundofset, so p3 equals p1 plus that vector.
                XYZ p3 = p2.Add(rebarinfo1.RebarDirectionVec.Multiply(rebarinfo1.Reroundofset).Add(lenght * xVec.Negate()));
                points.Add(p1);
                points.Add(p2);
                points.Add(p3);
                rebarsPoint.Add(points);
            }
            // Each inner list has three points, with [0] and [1] lying lenght·|xVec| apart;
            // Stirrups reads that span for the next call.
            return rebarsPoint;
        }
        
        
        /// <summary>
        /// Drops the curve's start point onto Z = 0 by subtracting its own Z. LstOutPoint starts
        /// null, so it must be created before this is called.
        /// </summary>
        void AddOutPoint(Curve o) => LstOutPoint.Add(o.GetEndPoint(0) - XYZ.BasisZ * o.GetEndPoint(0).Z);
    }
    /// <summary>
    /// 柱子的基类，主要实现了各类型的箍筋点位问题
    /// </summary>
    public class XcColumnService
    {
        /// <summary>
        /// Y 截面  三角型
        /// </summary>
        /// <param name="mainLine">其中一边</param>
        /// <param name="lenght">箍筋点位的长度范围</param>
        /// <param name="vDirection">偏移箍筋点位的方向</param>
        /// <param name="points">基础点位</param>
        /// <returns>返回箍筋的点位信息</returns>
        public List<List<XYZ>> Type3_1_Test(Line mainLine, double lenght, XYZ vDirection, List<XYZ> points)
        {
            // Each Type method returns a list of three-point stirrups built from the base points.
            // The caller takes the next length from [0] and [1] of the last entry; only Type7_1_Test
            // gets it from [2] and [3], after the inset points are appended.
            List<List<XYZ>> rebarspoints = new List<List<XYZ>>();
            // Line.Direction is a unit vector, so p2 lies |length| from p1, and p3 = p2 −
            // length·xvec lands back on p1 up to rounding.
            XYZ xvec = mainLine.Direction;
            XYZ lastPoint = null;
            // Produces at most two stirrups. Pass i = 0 always adds one and sets lastPoint, which
            // pass i = 1 needs to be non-null.
            for (int i = 0; i < 2; i++)
            {
                List<XYZ> pts = new List<XYZ>();
                XYZ vec = vDirection.Negate().Multiply(i);
                // Reduces to lenght × (−vec.Y). With vDirection = (0, 1, 0) and lenght = 2, i = 0
                // gives vec = 0 and length 0, and i = 1 gives vec = (0, −1, 0) and length 2. A
                // vDirection with no Y part gives length 0 on both passes.
                var length = lenght + (-vec.Y - 1) * lenght;
                XYZ p1;
                XYZ p2;
                XYZ p3;
                if (i == 1)
                {
                    // If the first stirrup's end lies within SysConfigModel.MinScale of the last
                    // base point, the second stirrup is skipped and the list has one entry.
                    if (lastPoint.IsAlmostEqualTo(points[points.Count - 1], SysConfigModel.MinScale))
                    {
                        break;
                    }
                    // Both passes start from the fourth base point (points[3]), moved 12 /
                    // SysConfigModel.NUMBER_FOOT along the normalized offset.
                    p1 = points[3].Add(vec.Normalize().Multiply(12 / SysConfigModel.NUMBER_FOOT));
                    p2 = p1.Add(length * xvec);
                    p3 = p2.Add(length * xvec.Negate());
                }
                else
                {
                    p1 = points[3].Add(vec.Normalize().Multiply(12 / SysConfigModel.NUMBER_FOOT));
                    p2 = p1.Add(length * xvec);
                    p3 = p2.Add(length * xvec.Negate());
                    // Since p3 equals p1 up to rounding, the i = 1 test in effect asks whether the
                    // first stirrup starts on the last base point.
                    lastPoint = p3;
                }
                pts.Add(p1);
                pts.Add(p2);
                pts.Add(p3);
                rebarspoints.Add(pts);
            }
            return rebarspoints;
        }
        /// <summary>
        /// L截面
        /// </summary>
        /// <param name="mainLine">箍筋所在的主要边</param>
        /// <param name="lenght">箍筋点长度</param>
        /// <param name="vDirection">偏移的方向</param>
        /// <param name="points">偏移的基础点位</param>
        public List<List<XYZ>> Type4_1_Test(Line mainLine, double lenght, XYZ vDirection, List<XYZ> points)
        {
            List<List<XYZ>> rebarspoints = new List<List<XYZ>>();
            XYZ xvec = mainLine.Direction;
            XYZ lastPoint = null;
            for (int i = 0; i < 2; i++)
            {
                List<XYZ> pts = new List<XYZ>();
                XYZ vec = vDirection.Negate().Multiply(i);
                var length = lenght + (-vec.Y - 1) * lenght;
                XYZ p1;
                XYZ p2;
                XYZ p3;
                if (i == 1)
                {
                    // Same as Type3_1_Test except for the early stop: here the fourth base point
                    // itself, not the last one, is compared with the first stirrup's end.
                    if (points[3].IsAlmostEqualTo(lastPoint, SysConfigModel.MinScale))
                    {
                        break;
                    }
                    p1 = points[3].Add(vec.Normalize().Multiply(12 / SysConfigModel.NUMBER_FOOT));
                    p2 = p1.Add(length * xvec);
                    p3 = p2.Add(length * xvec.Negate());
                }
                else
                {
                    p1 = points[3].Add(vec.Normalize().Multiply(12 / SysConfigModel.NUMBER_FOOT));
                    p2 = p1.Add(length * xvec);
                    p3 = p2.Add(length * xvec.Negate());
                    lastPoint = p3;
                }
                pts.Add(p1);
                pts.Add(p2);
                pts.Add(p3);
                rebarspoints.Add(pts);
            }
            return rebarspoints;
        }
        /// <summary>
        /// Y型截面
        /// </summary>
        public List<List<XYZ>> Type4_2_Test(Line mainLine, double lenght, XYZ vDirection, List<XYZ> points)
        {
            List<List<XYZ>> rebarspoints = new List<List<XYZ>>();
            XYZ xvec = mainLine.Direction;
            XYZ lastPoint = null;
            // Up to eight stirrups, from four rounds of k with two passes of i each. lastPoint is
            // refreshed on every i = 0 pass, so each i = 1 check compares with the stirrup just
            // made.
            for (int k = 0; k < 4; k++)
            {
                for (int i = 0; i < 2; i++)
                {
                    List<XYZ> pts = new List<XYZ>();
                    // vec is −k·vDirection, plus i·vDirection for even k or minus it for odd k.
                    // With vDirection = (0, 1, 0): k = 2, i = 1 gives (0, −1, 0) and length
                    // lenght; k = 3, i = 1 gives (0, −4, 0) and length 4·lenght.
                    XYZ vec = vDirection.Negate().Multiply(k).Add(k % 2 == 0 ? vDirection.Multiply(i) : vDirection.Negate().Multiply(i));
                    var length = lenght + (-vec.Y - 1) * lenght;
                    XYZ p1;
                    XYZ p2;
                    XYZ p3;
                    if (i == 1)
                    {
                        // break leaves only the inner loop, so the next k still runs.
                        if (lastPoint.IsAlmostEqualTo(points[points.Count - 1], SysConfigModel.MinScale))
                        {
                            break;
                        }
                        // The i = 1 offset uses vec without normalizing, so its distance scales
                        // with |vec|, four times 12 / NUMBER_FOOT for k = 3 in the example. The i
                        // = 0 branch normalizes first.
                        p1 = points[3].Add(vec.Multiply(12 / SysConfigModel.NUMBER_FOOT));
                        p2 = p1.Add(length * xvec);
                        p3 = p2.Add(length * xvec.Negate());
                    }
                    else
                    {
                        p1 = points[3].Add(vec.Normalize().Multiply(12 / SysConfigModel.NUMBER_FOOT));
                        p2 = p1.Add(length * xvec);
                        p3 = p2.Add(length * xvec.Negate());
                        lastPoint = p3;
                    }
                    pts.Add(p1);
                    pts.Add(p2);
                    pts.Add(p3);
                    rebarspoints.Add(pts);
                }
            }
            return rebarspoints;
        }
        /// <summary>
        /// 里形截面独立箍
        /// </summary>
        public List<List<XYZ>> Type5_1_Test(Line mainLine, double lenght, XYZ vDirection, List<XYZ> points)
        {
            List<List<XYZ>> rebarspoints = new List<List<XYZ>>();
            XYZ xvec = mainLine.Direction;
            XYZ lastPoint = null;
            for (int i = 0; i < 2; ++i)
            {
                List<XYZ> pts = new List<XYZ>();
                XYZ vec = vDirection.Negate().Multiply(i);
                var length = lenght + (-vec.Y - 1) * lenght;
                XYZ p1;
                XYZ p2;
                XYZ p3;
                if (i == 1)
                {
                    if (lastPoint.IsAlmostEqualTo(points[points.Count - 1], SysConfigModel.MinScale))
                    {
                        break;
                    }
                    // Like Type3_1_Test, but both stirrups start from the first base point
                    // (points[0]). The i = 1 offset skips Normalize, so its distance follows the
                    // length of vDirection.
                    p1 = points[0].Add(vec.Multiply(12 / SysConfigModel.NUMBER_FOOT));
                    p2 = p1.Add(length * xvec);
                    p3 = p2.Add(length * xvec.Negate());
                }
                else
                {
                    p1 = points[0].Add(vec.Normalize().Multiply(12 / SysConfigModel.NUMBER_FOOT));
                    p2 = p1.Add(length * xvec);
                    p3 = p2.Add(length * xvec.Negate());
                    lastPoint = p3;
                }
                pts.Add(p1);
                pts.Add(p2);
                pts.Add(p3);
                rebarspoints.Add(pts);
            }
            return rebarspoints;
        }
        /// <summary>
        /// 长向里缩
        /// </summary>
        public List<List<XYZ>> Type5_2_Test(Line mainLine, double lenght, XYZ vDirection, List<XYZ> points)
        {
            // Produces the same points as Type5_1_Test for the same arguments.
            List<List<XYZ>> rebarspoints = new List<List<XYZ>>();
            XYZ xvec = mainLine.Direction;
            XYZ lastPoint = null;
            for (int i = 0; i < 2; ++i)
            {
                List<XYZ> pts = new List<XYZ>();
                XYZ vec = vDirection.Negate().Multiply(i);
                var length = lenght + (-vec.Y - 1) * lenght;
                XYZ p1;
                XYZ p2;
                XYZ p3;
                if (i == 1)
                {
                    if (lastPoint.IsAlmostEqualTo(points[points.Count - 1], SysConfigModel.MinScale))
                    {
                        break;
                    }
                    p1 = points[0].Add(vec.Multiply(12 / SysConfigModel.NUMBER_FOOT));
                    p2 = p1.Add(length * xvec);
                    p3 = p2.Add(length * xvec.Negate());
                }
                else
                {
                    p1 = points[0].Add(vec.Normalize().Multiply(12 / SysConfigModel.NUMBER_FOOT));
                    p2 = p1.Add(length * xvec);
                    p3 = p2.Add(length * xvec.Negate());
                    lastPoint = p3;
                }
                pts.Add(p1);
                pts.Add(p2);
                pts.Add(p3);
                rebarspoints.Add(pts);
            }
            return rebarspoints;

        }
        /// <summary>
        /// 六型截面
        /// </summary>
        public List<List<XYZ>> Type6_1_Test(Line mainLine, double lenght, XYZ vDirection, List<XYZ> points)
        {
            List<List<XYZ>> rebarspoints = new List<List<XYZ>>();
            XYZ xvec = mainLine.Direction;
            XYZ lastPoint = null;
            for (int k = 0; k < 4; k++)
            {
                for (int i = 0; i < 2; i++)
                {
                    List<XYZ> pts = new List<XYZ>();
                    // Any k above 1 breaks before building anything, so only k = 0 and 1
                    // contribute, giving at most four stirrups.
                    if(k >1)
                    {
                        break;
                    }
                    // Signs are the reverse of Type4_2_Test: even k subtracts i·vDirection and odd
                    // k adds it. With vDirection = (0, 1, 0), k = 0, i = 1 and k = 1, i = 0 both
                    // give (0, −1, 0) and length lenght. k = 1, i = 1 gives a zero vec and length
                    // 0.
                    XYZ vec = vDirection.Negate().Multiply(k).Add(k % 2 == 0 ? vDirection.Negate().Multiply(i) : vDirection.Multiply(i));
                    var length = lenght + (-vec.Y - 1) * lenght;
                    XYZ p1;
                    XYZ p2;
                    XYZ p3;
                    if (i == 1)
                    {
                        if (lastPoint.IsAlmostEqualTo(points[points.Count - 1], SysConfigModel.MinScale))
                        {
                            break;
                        }
                        p1 = points[0].Add(vec.Multiply(12 / SysConfigModel.NUMBER_FOOT));
                        p2 = p1.Add(length * xvec);
                        p3 = p2.Add(length * xvec.Negate());
                    }
                    else
                    {
                        p1 = points[0].Add(vec.Normalize().Multiply(12 / SysConfigModel.NUMBER_FOOT));
                        p2 = p1.Add(length * xvec);
                        p3 = p2.Add(length * xvec.Negate());
                        lastPoint = p3;
                    }
                    pts.Add(p1);
                    pts.Add(p2);
                    pts.Add(p3);
                    rebarspoints.Add(pts);

                }
            }
        
            return rebarspoints;
        }
        /// <summary>
        /// 6.2
        /// </summary>
        public List<List<XYZ>> Type6_2_Test(Line mainLine, double lenght, XYZ vDirection, List<XYZ> points)
        {
            List<List<XYZ>> rebarspoints = new List<List<XYZ>>();
            XYZ xvec = mainLine.Direction;
            XYZ lastPoint = null;
            for (int k = 0; k < 4; k++)
            {
                for (int i = 0; i < 2; i++)
                {
                    List<XYZ> pts = new List<XYZ>();
                    // continue skips k = 0 and 1 entirely, so only k = 2 and 3 build stirrups, at
                    // most four. lastPoint is still set by each i = 0 pass before its i = 1 check.
                    if (k < 2)
                    {
                       continue;
                    }
                    // Here i picks the sign and k % 2 the size. k = 2 gives −2·vDirection on both
                    // passes; k = 3 gives −2·vDirection at i = 0 and −4·vDirection at i = 1.
                    XYZ vec = vDirection.Negate().Multiply(k).Add(i == 0 ? vDirection.Multiply(k % 2) : vDirection.Negate().Multiply(k % 2));
                    var length = lenght + (-vec.Y - 1) * lenght;
                    XYZ p1;
                    XYZ p2;
                    XYZ p3;
                    if (i == 1)
                    {
                        if (lastPoint.IsAlmostEqualTo(points[points.Count - 1], SysConfigModel.MinScale))
                        {
                            break;
                        }
                        p1 = points[0].Add(vec.Multiply(12 / SysConfigModel.NUMBER_FOOT));
                        p2 = p1.Add(length * xvec);
                        p3 = p2.Add(length * xvec.Negate());
                    }
                    else
                    {
                        p1 = points[0].Add(vec.Normalize().Multiply(12 / SysConfigModel.NUMBER_FOOT));
                        p2 = p1.Add(length * xvec);
                        p3 = p2.Add(length * xvec.Negate());
                        lastPoint = p3;
                    }
                    pts.Add(p1);
                    pts.Add(p2);
                    pts.Add(p3);
                    rebarspoints.Add(pts);
                }
            }
            return rebarspoints;
        }
        /// <summary>
        /// 6.3
        /// </summary>
        public List<List<XYZ>> Type6_3_Test(Line mainLine, double lenght, XYZ vDirection, List<XYZ> points)
        {
            List<List<XYZ>> rebarspoints = new List<List<XYZ>>();
            XYZ xvec = mainLine.Direction;
            XYZ lastPoint = null;
            for (int k = 0; k < 4; k++)
            {
                for (int i = 0; i < 2; i++)
                {
                    List<XYZ> pts = new List<XYZ>();
                    // k = 3 breaks at once, so k = 0 to 2 yield at most six stirrups.
                    if (k > 2)
                    {
                        break;
                    }
                    // Signs are opposite to Type6_2_Test: for odd k, i = 0 subtracts and i = 1
                    // adds. With vDirection = (0, 1, 0), k = 1 gives (0, −2, 0) and then (0, 0,
                    // 0), so lengths 2·lenght and then 0.
                    XYZ vec = vDirection.Negate().Multiply(k).Add(i == 0 ? vDirection.Negate().Multiply((k % 2)) : vDirection.Multiply(k % 2));
                    var length = lenght + (-vec.Y - 1) * lenght;
                    XYZ p1;
                    XYZ p2;
                    XYZ p3;
                    if (i == 1)
                    {
                        if (lastPoint.IsAlmostEqualTo(points[points.Count - 1], SysConfigModel.MinScale))
                        {
                            break;
                        }
                        p1 = points[0].Add(vec.Multiply(12 / SysConfigModel.NUMBER_FOOT));
                        p2 = p1.Add(length * xvec);
                        p3 = p2.Add(length * xvec.Negate());
                    }
                    else
                    {
                        p1 = points[0].Add(vec.Normalize().Multiply(12 / SysConfigModel.NUMBER_FOOT));
                        p2 = p1.Add(length * xvec);
                        p3 = p2.Add(length * xvec.Negate());
                        lastPoint = p3;
                    }
                    pts.Add(p1);
                    pts.Add(p2);
                    pts.Add(p3);
                    rebarspoints.Add(pts);
                }
            }
            return rebarspoints;
        }
        /// <summary>
        /// 7.1
        /// </summary>
        public List<List<XYZ>> Type7_1_Test(Line mainLine, double lenght, XYZ vDirection, List<XYZ> points)
        {
            List<List<XYZ>> rebarspoints = new List<List<XYZ>>();
            XYZ xvec = mainLine.Direction;
            XYZ lastPoint = null;
            for (int k = 0; k < 4; k++)
            {
                for (int i = 0; i < 2; i++)
                {
                    List<XYZ> pts = new List<XYZ>();
                    // Only k = 2 is skipped; k = 0, 1 and 3 run, giving at most six stirrups. The
                    // vec rule is the one in Type6_3_Test, so k = 3 gives −4·vDirection and then
                    // −2·vDirection.
                    if(k==2)
                    {
                        break;
                    }
                    XYZ vec = vDirection.Negate().Multiply(k).Add(i == 0 ? vDirection.Negate().Multiply((k % 2)) : vDirection.Multiply(k % 2));
                    var length = lenght + (-vec.Y - 1) * lenght;
                    XYZ p1;
                    XYZ p2;
                    XYZ p3;
                    if (i == 1)
                    {
                        if (lastPoint.IsAlmostEqualTo(points[points.Count - 1], SysConfigModel.MinScale))
                        {
                            break;
                        }
                        p1 = points[0].Add(vec.Multiply(12 / SysConfigModel.NUMBER_FOOT));
                        p2 = p1.Add(length * xvec);
                        p3 = p2.Add(length * xvec.Negate());
                    }
                    else
                    {
                        p1 = points[0].Add(vec.Normalize().Multiply(12 / SysConfigModel.NUMBER_FOOT));
                        p2 = p1.Add(length * xvec);
                        p3 = p2.Add(length * xvec.Negate());
                        lastPoint = p3;
                    }
                   
                    pts.Add(p1);
                    pts.Add(p2);
                    pts.Add(p3);
                    rebarspoints.Add(pts);
                }
            }
            return rebarspoints;
        }
        /// <summary>
        /// 8.1
        /// </summary>
        public List<List<XYZ>> Type8_1_Test(Line mainLine, double lenght, XYZ vDirection, List<XYZ> points)
        {
            List<List<XYZ>> rebarspoints = new List<List<XYZ>>();
            XYZ xvec = mainLine.Direction;
            XYZ lastPoint = null;
            for (int k = 0; k < 4; k++)
            {
                for (int i = 0; i < 2; i++)
                {
                    List<XYZ> pts = new List<XYZ>();
                    XYZ vec = vDirection.Negate().Multiply(k).Add(i == 0 ? vDirection.Multiply((k % 2)) : vDirection.Negate().Multiply(k % 2));
                    var length = lenght + (-vec.Y - 1) * lenght;
                    XYZ p1;
                    XYZ p2;
                    XYZ p3;
                    if (i == 1)
                    {
                        if (lastPoint.IsAlmostEqualTo(points[points.Count - 1], SysConfigModel.MinScale))
                        {
                            break;
                        }
                        p1 = points[0].Add(vec.Multiply(12 / SysConfigModel.NUMBER_FOOT));
                        p2 = p1.Add(length * xvec);
                        p3 = p2.Add(length * xvec.Negate());
                    }
                    else
                    {
                        p1 = points[0].Add(vec.Normalize().Multiply(12 / SysConfigModel.NUMBER_FOOT));
                        p2 = p1.Add(length * xvec);
                        p3 = p2.Add(length * xvec.Negate());
                        lastPoint = p3;
                    }
                   
                    pts.Add(p1);
                    pts.Add(p2);
                    pts.Add(p3);
                    rebarspoints.Add(pts);
                }
            }
            return rebarspoints;
        }
        /// <summary>
        /// 9.1
        /// </summary>
        public List<List<XYZ>> Type9_1_Test(Line mainLine, double lenght, XYZ vDirection, List<XYZ> points)
        {
            List<List<XYZ>> rebarspoints = new List<List<XYZ>>();
            XYZ xvec = mainLine.Direction;
            XYZ lastPoint = null;
            for (int k = 0; k < 4; k++)
            {
                for (int i = 0; i < 2; i++)
                {
                    List<XYZ> pts = new List<XYZ>();
                    // Same k range (0 to 2) and vec rule as Type6_3_Test, so the two return equal
                    // points for equal arguments.
                    if(k > 2)
                    {
                        break;
                    }
                    XYZ vec = vDirection.Negate().Multiply(k).Add(i == 0 ? vDirection.Negate().Multiply((k % 2)) : vDirection.Multiply(k % 2));
                    var length = lenght + (-vec.Y - 1) * lenght;
                    XYZ p1;
                    XYZ p2;
                    XYZ p3;
                    if (i == 1)
                    {
                        if (lastPoint.IsAlmostEqualTo(points[points.Count - 1], SysConfigModel.MinScale))
                        {
                            break;
                        }
                        p1 = points[0].Add(vec.Multiply(12 / SysConfigModel.NUMBER_FOOT));
                        p2 = p1.Add(length * xvec);
                        p3 = p2.Add(length * xvec.Negate());
                    }
                    else
                    {
                        p1 = points[0].Add(vec.Normalize().Multiply(12 / SysConfigModel.NUMBER_FOOT));
                        p2 = p1.Add(length * xvec);
                        p3 = p2.Add(length * xvec.Negate());
                        lastPoint = p3;
                    }
                    
                    pts.Add(p1);
                    pts.Add(p2);
                    pts.Add(p3);
                    rebarspoints.Add(pts);
                }
            }
            return rebarspoints;
        }
        /// <summary>
        /// 10.1
        /// </summary>
        public List<List<XYZ>> Type10_1_Test(Line mainLine, double lenght, XYZ vDirection, List<XYZ> points)
        {
            List<List<XYZ>> rebarspoints = new List<List<XYZ>>();
            XYZ xvec = mainLine.Direction;
            XYZ lastPoint = null;
            for (int k = 0; k < 4; k++)
            {
                for (int i = 0; i < 2; i++)
                {
                    List<XYZ> pts = new List<XYZ>();
                    // All four rounds run with the vec rule of Type4_2_Test, but stirrups start
                    // from points[0] instead of points[3].
                    XYZ vec = vDirection.Negate().Multiply(k).Add(k % 2 == 0 ? vDirection.Multiply(i) :  vDirection.Negate().Multiply(i));
                    var length = lenght + (-vec.Y - 1) * lenght;
                    XYZ p1;
                    XYZ p2;
                    XYZ p3;
                    if (i == 1)
                    {
                        if (lastPoint.IsAlmostEqualTo(points[points.Count - 1], SysConfigModel.MinScale))
                        {
                            break;
                        }
                        p1 = points[0].Add(vec.Multiply(12 / SysConfigModel.NUMBER_FOOT));
                        p2 = p1.Add(length * xvec);
                        p3 = p2.Add(length * xvec.Negate());
                    }
                    else
                    {
                        p1 = points[0].Add(vec.Normalize().Multiply(12 / SysConfigModel.NUMBER_FOOT));
                        p2 = p1.Add(length * xvec);
                        p3 = p2.Add(length * xvec.Negate());
                        lastPoint = p3;
                    }
                   
                    pts.Add(p1);
                    pts.Add(p2);
                    pts.Add(p3);
                    rebarspoints.Add(pts);
                }
            }
            return rebarspoints;
        }
    }
}
