/*
 * Holds the inputs for a curved-bar rebar container and flattens them into a RalvoZaDB record.
 * GetStandardLength measures a curve: it returns its length and reports its chord and how far it
 * bows away from that chord. ConvertModel produces a filled record only when RebarType names the
 * structural usage. It measures the first curve, derives the array length and bar count from
 * spacing and layer fields, and copies diameter, grade, edge lengths and hook data across. The
 * record keeps a reference to this object in RebarShapeData.
 */
using RENLATIA.Common.Revit.Model.Rebar;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using System.Collections.Generic;
using RENLATIA.Model;

namespace RENLATIA.Common.Revit
{
    /// <summary>
    /// Curved-bar container data. ConvertModel flattens it into an RalvoZaDB record for storage and
    /// schedules.
    /// </summary>
    public class RalvoZaDataForCurveRebarContainer:XcBaseRebarData
    {
        /// <summary>
        ///3D视图
        /// </summary>
        public View3D view3D;
        /// <summary>
        /// 曲线主筋数组
        /// </summary>
        public List< RebarCurve> lstRebarCurve = null;

        #region 配筋集参数
        /// <summary>
        /// 钢筋用途（EsRebarStructuralUsageEnum 的名称）
        /// </summary>
        public string RebarType;
        /// <summary>
        /// 明细表键
        /// </summary>
        public string ScheduleKey;
        /// <summary>
        /// 钢筋名
        /// </summary>
        public string key;
        /// <summary>
        /// 曲线间距
        /// </summary>
        public double space;
        /// <summary>
        /// 重复间距
        /// </summary>
        public double repeatSpace;
        /// <summary>
        /// 层数
        /// </summary>
        public int layerCount;
        /// <summary>
        /// 层距
        /// </summary>
        public double layerSpace;
        /// <summary>
        /// 各层交错布置
        /// </summary>
        public bool isstagger;
        /// <summary>
        /// 每条曲线的钢筋根数
        /// </summary>
        public int barCount;
        /// <summary>
        /// 钢筋总根数
        /// </summary>
        public int barNumber;
        /// <summary>
        /// 直径
        /// </summary>
        public double diameter;
        /// <summary>
        /// 钢材等级
        /// </summary>
        public string strength;
        /// <summary>
        /// 包含首根钢筋
        /// </summary>
        public bool isIncludeFirstBar;
        /// <summary>
        /// 包含最后一根钢筋
        /// </summary>
        public bool isIncludelLastBar;
        /// <summary>
        /// 形状代码
        /// </summary>
        public string shapeCode;
        /// <summary>
        /// 标注文本
        /// </summary>
        public string Remark;
        /// <summary>
        /// 关联的族ID
        /// </summary>
        public int FamilyID;
        /// <summary>
        /// 钢筋简图
        /// </summary>
        public System.Windows.Media.Imaging.BitmapImage sketchImage;
        /// <summary>
        /// 单根质量
        /// </summary>
        public double singlWeight;
        /// <summary>
        /// 始端、末端弯钩形状
        /// </summary>
        public int startHookType, endHookType;
        /// <summary>
        /// 始端、末端弯钩长度与角度
        /// </summary>
        public double startHookLength, startHookAngle, endHookLength, endHookAngle;
        /// <summary>
        /// 各边长
        /// </summary>
        public double lengthA, lengthB, lengthC, lengthD, lengthE, lengthF, lengthG, lengthH, lengthI, lengthJ, lengthK, lengthL;
        #endregion

        /// <summary>
        /// 曲线的固定长度（曲线长）；regionWidth 为两端点的弦长，regionWidth2 为曲线离开弦的最大距离
        /// </summary>
        public double GetStandardLength(Curve curve, ref double regionWidth, ref double regionWidth2)
        {
            // Endpoints 0 and 1 are the curve's start and end, so the chord runs straight between
            // them.
            XYZ start = curve.GetEndPoint(0), end = curve.GetEndPoint(1);
            regionWidth = start.DistanceTo(end);
            double rise = 0;
            // A zero chord, as for a curve whose ends coincide, skips the sampling, because
            // Line.CreateBound needs two distinct points; the rise then stays 0.
            if (regionWidth > 0)
            {
                Line chord = Line.CreateBound(start, end);
                // Samples the 31 interior points at normalized parameters 1/32 through 31/32 and
                // keeps the largest distance to the chord segment. For a semicircle of radius 1,
                // the chord is 2 and the sample at i = 16 is the arc midpoint, so the rise is 1.
                for (int i = 1; i < 32; i++)
                {
                    rise = Math.Max(rise, chord.Distance(curve.Evaluate(i / 32.0, true)));
                }
            }
            regionWidth2 = rise;
            // Returns the full curve length in Revit internal units, independent of the chord; the
            // semicircle above gives about 3.1416.
            return curve.Length;
        }

        /// <summary>
        /// 曲线钢筋配筋集
        /// </summary>
        /// <param name="doc">文档</param>
        /// <returns></returns>
        public RebarContainer CreateInstanceSp(Document doc)
        {
            RebarCurve baseRebarCurve = this.lstRebarCurve[0];
            return null;
        }
        /// <summary>
        /// 转换为RalvoZaModel
        /// 创建配筋模型信息
        /// </summary>
        /// <returns></returns>
        public override RalvoZaDB ConvertModel()
        {  
            RalvoZaDB rebarModel = new RalvoZaDB();
            RalvoZaDataForCurveRebarContainer item = this;
            if (item == null)
            {
                return rebarModel;
            }

            // Records for any other usage come back with only default values; nothing from this
            // object is copied.
            if (item.RebarType != EsRebarStructuralUsageEnum.StructRebar.ToString())
            {
                return rebarModel;
            }
            rebarModel.UniqueId = item.ScheduleKey;
            //获取固定长度
            double regionWidth = 0;
            double regionWidth2 = 0;
            // Only the first curve of the first RebarCurve is measured, so lstRebarCurve (null by
            // default) must already hold at least one entry with at least one curve, or this line
            // throws.
            double standardLength= GetStandardLength(item.lstRebarCurve[0].Curves[0],ref  regionWidth, ref regionWidth2);
            // The span of one layer: curve count × spacing plus the repeat spacing. For example, 3
            // curves at 0.5 with a repeat spacing of 0.2 give 1.7.
            double layerlength = this.lstRebarCurve.Count* item.space+ item.repeatSpace;
            double arrayLength = RebarDistribution.CalcArrayLength(layerlength, item.layerCount, item.layerSpace, item.isstagger);
            
            // Math.Round with no mode rounds halves to even, so a scaled value of 2.5 is stored as
            // 2.
            rebarModel.ArrayLength = Math.Round(arrayLength * SysConfigModel.NUMBER_FOOT);
            // Uses barCount per curve and layerCount, not barNumber, which feeds the total weight
            // below.
            rebarModel.BarCount = item.lstRebarCurve.Count * item.barCount * item.layerCount; ;
            rebarModel.BarDiameter =(int) item.diameter;
            rebarModel.BarGrade = item.strength;
            // The int cast applies to standardLength alone before the multiply: a length of 3.14
            // with an array length of 1.7 gives 3 × 1.7 = 5.1, written as text in the current
            // culture.
            rebarModel.Description = ((int)standardLength*arrayLength) + "";

            rebarModel.Formula = item.Formula;
            rebarModel.IsIncludeFirstBar = item.isIncludeFirstBar;
            rebarModel.IsIncludeLastBar = item.isIncludelLastBar;
            rebarModel.LengthA = item.lengthA;
            rebarModel.LengthB = item.lengthB;
            rebarModel.LengthC = item.lengthC;
            rebarModel.LengthD = item. lengthD;
            rebarModel.LengthE = item.lengthE;
            rebarModel.LengthF = item.lengthF;
            rebarModel.LengthG = item.lengthG;
            rebarModel.LengthH = item.lengthH;
            rebarModel.LengthI = item.lengthI;
            rebarModel.LengthJ = item.lengthJ;
            rebarModel.LengthK = item.lengthK;
            rebarModel.LengthL = item.lengthL;

            rebarModel.Name = item.key;
            rebarModel.Origin = item.Origin.ToString();
            rebarModel.Shape = item.shapeCode;
            rebarModel.XVec = item.XVec.ToString();
            rebarModel.YVec = item.YVec.ToString();
            rebarModel.Texts = item.Remark;

            rebarModel.HookTypeE = item.endHookType;
            rebarModel.HookTypeS = item.startHookType;
            rebarModel.StartHookLength = item.startHookLength;
            rebarModel.StartHookAngle = item.startHookAngle;
            rebarModel.EndHookLength = item.endHookLength;
            rebarModel.EndHookAngle = item.endHookAngle;
            // Hook directions, spacing and node names are fixed values here, not taken from this
            // object.
            rebarModel.StartHookDirection = 0;
            rebarModel.EndHookDirection = 0;
            rebarModel.RelationId = item.FamilyID;
            rebarModel.RebarCategory =EsRebarStructuralUsageEnum.StructRebar.ToString();
            rebarModel.RebarSpace = 0;
            rebarModel.StartNodeName ="StartNod";
            rebarModel.EndNodeName ="EndNod";
            // The sketch bitmap is stored as a Base64 string through
            // CommonFunction.BitmapImageToBase64Str.
            rebarModel.RebarSketchImage = CommonFunction.BitmapImageToBase64Str(sketchImage);
            rebarModel.SingleWeight = item.singlWeight;
            // Total weight multiplies the single-bar weight by barNumber, so it can differ from
            // SingleWeight × BarCount when the two counts disagree.
            rebarModel.RebarTotalWeight = item.singlWeight * item.barNumber;
            // Stores a reference to this object, not a copy, so later edits to it show through the
            // record.
            rebarModel.RebarShapeData=item;
            return rebarModel;
        }
    }
}
