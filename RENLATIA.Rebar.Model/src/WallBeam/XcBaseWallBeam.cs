/*
 * Wraps a beam family instance for wall-beam rebar quantity work; the derived classes in this
 * folder add only constructors. The element constructor reads everything at once: the location
 * curve, level, end elevations and support lengths, a block of text parameters, a category string
 * built from the runtime type, and a rebar JSON string that it deserializes into XcBaseRebarDatas.
 * GetGemotry works from the location curve and the type's section parameters and builds an
 * XcBeamGeometry with section sizes, length, axis direction and two perpendicular axes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common;
using RENLATIA.Rebar.Model.Interface;
using RENLATIA.Rebar.UI.Model;

using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Rebar.Model.WallBeam
{
    /// <summary>
    /// 钢筋算量基础墙梁类
    /// </summary>
    public class XcBaseWallBeam : XcBaseElem, IXcBeam
    {
        #region 公共属性

        /// <summary>
        /// 当前梁
        /// </summary>
        public FamilyInstance Beam { get; set; }
        /// <summary>
        /// 梁类型（AL,KL,...）
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// RevitJSON串
        /// </summary>
        public string RebarJson { get; set; }

        /// <summary>
        /// 梁CAD的起终点线【在梁上部,梁的中心线】
        /// </summary>
        public Curve Location { get; set; }
        /// <summary>
        /// 梁当前所处在标高
        /// </summary>
        public Level Level { get; set; }
        /// <summary>
        /// CAD梁起点相对梁标高的偏移
        /// </summary>
        public double StartOffset { get; set; }
        /// <summary>
        /// CAD梁终点相对梁标高的偏移
        /// </summary>
        public double EndOffset { get; set; }
        /// <summary>
        /// 梁几何信息
        /// </summary>
        public XcBeamGeometry Geometry { get; set; }

        /// <summary>
        /// 是否梁筋在正常侧边
        /// </summary>
        public bool IsBarsOnNormalSide { get; set; }

        /// <summary>
        /// 当前剖面设置
        /// </summary>
        public XcSettingInfo SettingInfo { get; set; }

        /// <summary>
        /// 与左边墙柱连接区的宽度
        /// </summary>
        public double LeftSupportWidth { get; set; }
        /// <summary>
        /// 与右边墙柱连接区的宽度
        /// </summary>
        public double RightSupportWidth { get; set; }

        /// <summary>
        /// 梁钢筋数据集合
        /// </summary>
        public List<XcBaseRebarData> XcBaseRebarDatas { get; set; }
        #endregion

        #region 构造函数

        /// <summary>
        /// 钢筋算量基础墙梁类的构造函数
        /// </summary>
        public XcBaseWallBeam()
        { }
        /// <summary>
        /// 钢筋算量基础墙梁类的构造函数
        /// </summary>
        /// <param name="elem">当前梁</param>
        public XcBaseWallBeam(Element elem)
        {
            // Beam is null unless elem is a FamilyInstance. Later lines read parameters through
            // Beam and through a cast of elem, so the element must be a family instance with a
            // curve location.
            Beam = elem as FamilyInstance;
            Doc = elem.Document;
            Id = elem.Id;
            // Throws if the element's Location is not a LocationCurve, because the as-cast then
            // yields null before Curve is read.
            Location = (elem.Location as LocationCurve).Curve;
            Level = Doc.GetElement(elem.LevelId) as Level;
            // The end offsets and support lengths come from AsDouble, so they are in Revit's
            // internal length unit, feet, not millimetres.
            StartOffset = (elem as FamilyInstance).get_Parameter(BuiltInParameter.STRUCTURAL_BEAM_END0_ELEVATION).AsDouble();
            EndOffset = elem.get_Parameter(BuiltInParameter.STRUCTURAL_BEAM_END1_ELEVATION).AsDouble();
            LeftSupportWidth = Beam.get_Parameter(BuiltInParameter.STRUCTURAL_BEAM_END0_SUPPORT_LENGTH).AsDouble();
            RightSupportWidth = Beam.get_Parameter(BuiltInParameter.STRUCTURAL_BEAM_END1_SUPPORT_LENGTH).AsDouble();

            // These are paired by position with the names in the next array. The result is read
            // back by index, so this order decides which value goes to Name, Conc, Seismic and
            // Cover.
            var bbParamName = new BuiltInParameter[]{BuiltInParameter.ALL_MODEL_MARK, BuiltInParameter.STRUCTURAL_FIRE_RATING_PARAM, BuiltInParameter.EDITED_BY,
                BuiltInParameter.STRUCT_USAGE_TEXT, BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS };
            var strParamName = new string[] { "名称", "防火等级", "编辑者", "碱钢比", "保温系数" };
            var result = elem.GetStringParametersValue(bbParamName, strParamName);

            Name = result[0];
            Conc = result[1];
            Seismic = result[2];
            Cover = XcValidateEx.ToInt(XcValidateEx.ReplaceDanweiSize(result[3]));

            #region 替换乘法运算;比如：2*2%=4%   将4%改为0.04，否则会报错
            string ratioText = result[4].Replace("%", null);
            if ((ratioText.Contains("*")) && (ratioText.Split('*').FirstOrDefault() == ratioText.Split('*').LastOrDefault()))
            {
                ratioText = (Convert.ToDouble(ratioText.Split('*').FirstOrDefault()) * Convert.ToDouble(ratioText.Split('*').LastOrDefault()) * 0.01).ToString();
            }
            result[4] = ratioText;
            #endregion

            Seismic = result[2];
            Cover = RENLATIA.Common.XcValidateEx.ToInt(RENLATIA.Common.XcValidateEx.ReplaceDanweiSize(result[3]));
            // Category is the runtime type name in upper case with "IXRANIX" removed. For example,
            // XcALWallBeam gives "XCALWALLBEAM".
            Category = GetType().Name.ToUpper().Replace("IXRANIX", "");

            // The deserialized rebar data goes to XcBaseRebarDatas. The inherited RebarDatas list
            // is not touched here and keeps its initial empty list.
            RebarJson = elem.get_Parameter(RENLATIA.Rebar.UI.Utilitys.ExtendedParameters.ParameterBIM.JsonSms).AsString();
            XcBaseRebarDatas = RENLATIA.Common.Utilitys.JsonUtility.GetObjDeserialize(RebarJson);
        }

        #endregion

        #region 钢筋算量使用



        /// <summary>
        /// 获取梁的几何尺寸
        /// </summary>
        /// <returns>梁的几何尺寸</returns>
        private XcBeamGeometry GetGemotry()
        {
            // GetGemotry works on a local copy of the curve reference; the beam's own Location is
            // not reassigned.
            var beamLocationLine = (Beam.Location as LocationCurve).Curve;
            var beamType = ((Beam.Symbol) as ElementType);
            double B =
                beamType.LookupParameter(RENLATIA.Rebar.UI.Utilitys.ExtendedParameters.ParameterBIM.XC_NAME_B).AsDouble();

            // H is the type's H value minus its H1 value. For example, an H of 2.0 and an H1 of
            // 0.5 give 1.5. H1 is also stored on the geometry on its own.
            double H =
                beamType.LookupParameter(RENLATIA.Rebar.UI.Utilitys.ExtendedParameters.ParameterBIM.XC_NAME_H).AsDouble() -
                beamType.LookupParameter(RENLATIA.Rebar.UI.Utilitys.ExtendedParameters.ParameterBIM.XC_NAME_H1).AsDouble();
            // These are the curve's approximation points. The loop keeps the first and last points
            // and drops every interior point that lies more than 0.00001 from both ends of the
            // curve.
            var subNodes = beamLocationLine.ApproximateParams().ToList();
            for (int i = 1; i < subNodes.Count - 1; i++)
            {
                if (subNodes[i].DistanceTo(beamLocationLine.GetEndPoint(0)) > .00001
                    && subNodes[i].DistanceTo(beamLocationLine.GetEndPoint(1)) > .00001)
                {
                    // The removal shifts the next point into slot i, so i is stepped back to check
                    // that point too.
                    subNodes.Remove(subNodes[i]);
                    i--;
                }
            }

            var lstSegmentLocalLine = new List<Curve>();
            // Each pair of consecutive remaining points becomes a straight segment. The sum of the
            // segment lengths becomes the geometry's Length.
            for (var i = 0; i < subNodes.Count - 1; i++)
            {
                lstSegmentLocalLine.Add(Line.CreateBound(subNodes[i], subNodes[i + 1]));
            }

            // With more than one segment, the axis is replaced by a straight line between the
            // points nearest to each end of the original curve.
            if (lstSegmentLocalLine.Count > 1)
            {
                double minDistance0 = subNodes.Select(p => p.DistanceTo(beamLocationLine.GetEndPoint(0))).Min();
                double minDistance1 = subNodes.Select(p => p.DistanceTo(beamLocationLine.GetEndPoint(1))).Min();

                XYZ newLineP0 = subNodes.Where(p => p.DistanceTo(beamLocationLine.GetEndPoint(0)) <= minDistance0).FirstOrDefault();
                XYZ newLineP1 = subNodes.Where(p => p.DistanceTo(beamLocationLine.GetEndPoint(1)) <= minDistance1).FirstOrDefault();
                beamLocationLine = Line.CreateBound(newLineP0, newLineP1);
            }

            var geo = new XcBeamGeometry
            {
                H1 = beamType.LookupParameter(RENLATIA.Rebar.UI.Utilitys.ExtendedParameters.ParameterBIM.XC_NAME_H1).AsDouble(),//梁截面高度
                H = H,
                B = B,
                Length = lstSegmentLocalLine.Sum(l => l.Length),// 梁长度
                Direction = (beamLocationLine as Line).Direction,//梁轴线方向
                RealStartPoint = beamLocationLine.GetEndPoint(0),
                RealEndPoint = beamLocationLine.GetEndPoint(1),
            };
            // DirectionOfZ is the horizontal perpendicular of the axis, and DirectionOfY completes
            // the frame. For an axis along +X, Z cross X gives +Y for DirectionOfZ, and Y cross X
            // gives -Z for DirectionOfY.
            geo.DirectionOfZ = XYZ.BasisZ.CrossProduct(geo.Direction).Normalize();
            geo.DirectionOfY = (geo.DirectionOfZ).CrossProduct(geo.Direction).Normalize();


            return geo;
        }
        #endregion
    }
}
