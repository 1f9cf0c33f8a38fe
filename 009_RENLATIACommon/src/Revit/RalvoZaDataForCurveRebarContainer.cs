using RENLATIA.Common.Revit.Model.Rebar;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using System.Collections.Generic;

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

        /// <summary>
        /// 曲线钢筋配筋集
        /// </summary>
        /// <param name="doc">文档</param>
        /// <returns></returns>
        public RebarContainer CreateInstanceSp(Document doc)
        {
            // lstRebarCurve must be non-null and hold at least one curve. An empty list throws
            // ArgumentOutOfRangeException here.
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
            // A new record is returned on every path, so callers never get null. Early exits leave
            // its fields at their defaults.
            RalvoZaDB rebarModel = new RalvoZaDB();
            RalvoZaDataForCurveRebarContainer item = this;
            if (item == null)
            {
                return rebarModel;
            }

            // Only structural bars are converted. The test compares strings ordinally against the
            // enum member's name, so renaming that member changes which items pass.
            if (item.RebarType != EsRebarStructuralUsageEnum.StructRebar.ToString())
            {
                return rebarModel;
            }
            rebarModel.UniqueId = item.ScheduleKey;
            //获取固定长度
            double regionWidth = 0;
            double regionWidth2 = 0;
            // The standard length is measured from the first curve only. The two region widths
            // filled by the call are not read afterwards.
            double standardLength= GetStandardLength(item.lstRebarCurve[0].Curve,ref  regionWidth, ref regionWidth2);
            // Example: 4 curves at space 0.5 plus repeatSpace 0.25 give a layer length of 2.25.
            double layerlength = this.lstRebarCurve.Count* item.space+ item.repeatSpace;
            double arrayLength = RebarDistribution.CalcArrayLength(layerlength, item.layerCount, item.layerSpace, item.isstagger);
            
            // 304.8 is millimetres per foot, Revit's internal length unit, so 2.5 ft becomes 762.
            // Math.Round sends halves to the even neighbour.
            rebarModel.ArrayLength = Math.Round(arrayLength * 304.8);
            // Example: 4 curves × 10 bars × 2 layers = 80. The int product wraps silently on
            // overflow.
            rebarModel.BarCount = item.lstRebarCurve.Count * item.barCount * item.layerCount; ;
            rebarModel.BarDiameter =(int) item.diameter;
            rebarModel.BarGrade = item.strength;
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
            rebarModel.Origin = item.Origin;
            rebarModel.Shape = item.shapeCode;
            rebarModel.XVec = item.XVector.ToString();
            rebarModel.YVec = item.YVector.ToString();
            rebarModel.Texts = item.Remark;

            rebarModel.HookTypeE = item.endHookType;
            rebarModel.HookTypeS = item.startHookType;
            rebarModel.StartHookLength = item.startHookLength;
            rebarModel.StartHookAngle = item.startHookAngle;
            rebarModel.EndHookLength = item.endHookLength;
            rebarModel.EndHookAngle = item.endHookAngle;
            // Hook directions, spacing and node names are fixed values here, not taken from the
            // item.
            rebarModel.StartHookDirection = 0;
            rebarModel.EndHookDirection = 0;
            rebarModel.RelationId = item.FamilyID;
            rebarModel.RebarCategory =EsRebarStructuralUsageEnum.StructRebar.ToString();
            rebarModel.RebarSpace = 0;
            rebarModel.StartNodeName ="StartNod";
            rebarModel.EndNodeName ="EndNod";
            rebarModel.RebarSketchImage = CommonFunction.BitmapImageToBase64Str(sketchImage);
            rebarModel.SingleWeight = item.singlWeight;
            // Total weight is single weight times barNumber, e.g. 1.58 × 40 = 63.2.
            rebarModel.RebarTotalWeight = item.singlWeight * item.barNumber;
            // This stores a reference to this object, not a copy, so later changes to it show
            // through the record.
            rebarModel.RebarShapeData=item;
            return rebarModel;
        }
    }
}
