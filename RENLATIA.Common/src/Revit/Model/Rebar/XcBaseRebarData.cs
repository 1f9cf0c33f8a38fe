using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common.RevitEx;
using RENLATIA.Model;

namespace RENLATIA.Common.Revit.Model.Rebar
{
    /// <summary>
    /// Base class for rebar templates; subclasses supply CreateInstance and ConvertModel.
    /// </summary>
    public abstract class XcBaseRebarData : IRalvoZaData
    {
        /// <summary>
        /// UniqueId is a string, separate from the integer RebarID.
        /// </summary>
        public string UniqueId { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcBaseRebarData()
        {
        }

        public int RebarID { get; set; }

        /// <summary>
        /// 记录创建图像的相对路径
        /// 如 BeamRebar/mainRebar.png
        /// </summary>
        public string RebarSketchImage;

        /// <summary>
        /// XVec and YVec give the in-plane axes of the rebar.
        /// </summary>
        public XYZ XVec { get; set; }

        public XYZ YVec { get; set; }

        public string Shape { get; set; }

        /// <summary>
        /// HookS and HookE are the hooks at the start and end; either may be absent.
        /// </summary>
        public RalvoZaHook HookS { get; set; }

        public RalvoZaHook HookE { get; set; }

        /// <summary>
        /// Number of joints along the bar, stored as a long.
        /// </summary>
        public long JointCount { get; set; }

        public string LapMode { get; set; }

        /// <summary>
        /// 记录角度信息的字符串，剪力墙拉筋特定用到
        /// </summary>
        public string AngleInfo;

        /// <summary>
        /// 拉筋特有设置，表示有无弯钩
        /// </summary>
        public bool blnHookReverse;

        public string StartNodeName { get; set; }

        public string EndNodeName { get; set; }

        /// <summary>
        /// Which side of the plane the bars are placed on.
        /// </summary>
        public bool IsBarsOnNormalSide { get; set; }

        #region IRalvoZaTemplate

        /// <summary>
        /// 钢筋名：XT1-1
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 起点位置
        /// </summary>
        public XYZ Origin { get; set; }

        /// <summary>
        /// 钢筋数量
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 获取或设置钢筋主体的 ElementId
        /// </summary>
        public ElementId HostId { get; set; }

        /// <summary>
        /// 钢筋型号
        /// </summary>
        public RalvoZaGeo BarType { get; set; }

        #endregion

        public string Description { get; set; }

        public string Formula { get; set; }

        /// <summary>
        /// 计算的总长度，长度除以比如（梁，板是ArrayLength / 间距 + 1）
        /// </summary>
        public double CalculateLength { get; set; }

        public double ArrayLength { get; set; }

        /// <summary>
        /// IsIncludeFirstBar and IsIncludeLastBar control whether the end bars of the array are
        /// counted.
        /// </summary>
        public bool IsIncludeFirstBar { get; set; }

        public bool IsIncludeLastBar { get; set; }

        public bool IsUpSurplusRebar { get; set; }

        public bool IsDownSurplusRebar { get; set; }

        public bool IsBottomColumnTopBar { get; set; }

        /// <summary>
        /// LengthA to LengthR are shape segment lengths, named after the segment letters of the
        /// rebar shape.
        /// </summary>
        public double Length { get; set; }

        public double LengthA { get; set; }

        public double LengthB { get; set; }

        public double LengthC { get; set; }

        public double LengthD { get; set; }

        public double LengthE { get; set; }

        public double LengthF { get; set; }

        public double LengthG { get; set; }

        public double LengthH { get; set; }

        public double LengthI { get; set; }

        public double LengthJ { get; set; }

        public double LengthK { get; set; }

        public double LengthL { get; set; }

        public double LengthM { get; set; }

        public double LengthN { get; set; }

        public double LengthO { get; set; }

        public double LengthP { get; set; }

        public double LengthQ { get; set; }

        public double LengthR { get; set; }

        public int RebarNumber { get; set; }

        /// <summary>
        /// SydeTro修改此值移除基础设施的影响，原来有一个基础设施的引用
        /// </summary>
        public RalvoZaDB RalvoZaModel { get; set; }
        #region RalvoZaTemplate的虚函数
        /// <summary>
        /// Makes the bar set on the host from the shape named Shape (see CreateFromShape); needs an
        /// open transaction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Autodesk.Revit.DB.Structure.Rebar CreateInstance(Autodesk.Revit.DB.Document doc)
        {
            return CreateFromShape(doc);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RebarContainer CreateContainerInstance(Document doc)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// The bar's row: the DBJingFa columns (see RalvoZaDB) and the rest of the data; the array
        /// length in millimetres (the data holds feet), the diameter and lengths as the data holds them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RalvoZaDB ConvertModel()
        {
            int hostId = HostId?.IntegerValue ?? -1;
            var model = new RalvoZaDB
            {
                UniqueId = UniqueId, RebarUniqeId = UniqueId, RebarID = RebarID, Etid = hostId, HostId = hostId,
                Name = Name, RebarName = Name, Shape = Shape, Description = Description, Formula = Formula,
                Origin = Origin?.ToString(), XVec = XVec?.ToString(), YVec = YVec?.ToString(),
                BarCount = Count, RebarCount = Count, ArrayLength = Math.Round(ArrayLength * SysConfigModel.NUMBER_FOOT),
                BarDiameter = BarType?.Diameter ?? 0, RebarDiameter = BarType?.Diameter ?? 0, BarGrade = BarType?.RebarGrade, RebarSpace = BarType?.Spacing ?? 0,
                CalculateLength = CalculateLength, CalRebarLength = CalculateLength,
                IsIncludeFirstBar = IsIncludeFirstBar, IsIncludeLastBar = IsIncludeLastBar,
                StartHookAngle = HookS?.Angle ?? 0, EndHookAngle = HookE?.Angle ?? 0,
                JointCount = JointCount, LapMode = LapMode, AngleInfo = AngleInfo, StartNodeName = StartNodeName, EndNodeName = EndNodeName,
                RebarSketchImage = RebarSketchImage, RebarShapeData = this
            };
            for (char letter = 'A'; letter <= 'R'; letter++)
            {
                typeof(RalvoZaDB).GetProperty("Length" + letter).SetValue(model, typeof(XcBaseRebarData).GetProperty("Length" + letter).GetValue(this));
            }
            return model;
        }
        #endregion
        #region 生成钢筋所用的支持函数
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RebarHookType GetHookType(Document doc, RalvoZaHook hook)
        {
            // No hook, no hook type. Angle is in degrees; the hook type of that angle and
            // multiple is reused, else made.
            if (hook == null)
            {
                return null;
            }
            double angle = hook.Angle * Math.PI / 180;
            RebarHookType hookType = new FilteredElementCollector(doc).OfClass(typeof(RebarHookType)).Cast<RebarHookType>()
                .FirstOrDefault(o => Math.Abs(o.HookAngle - angle) < 1e-6 && Math.Abs(o.StraightLineMultiplier - hook.Multiple) < 1e-6);
            return hookType ?? RebarHookType.Create(doc, angle, hook.Multiple);
        }

        /// <summary>
        /// The bar type of that diameter (millimetres); made where the document has none.
        /// </summary>
        public static RebarBarType GetBarType(Document doc, double diameter)
        {
            double feet = diameter / SysConfigModel.NUMBER_FOOT;
            RebarBarType barType = new FilteredElementCollector(doc).OfClass(typeof(RebarBarType)).Cast<RebarBarType>()
                .FirstOrDefault(o => Math.Abs(o.BarDiameter - feet) < XcDoubleEx.Precision);
            if (barType == null)
            {
                barType = RebarBarType.Create(doc);
                barType.BarDiameter = feet;
            }
            return barType;
        }

        /// <summary>
        /// The bar shape named Shape; null where the document has none.
        /// </summary>
        public RebarShape GetRebarShape(Document doc)
        {
            return new FilteredElementCollector(doc).OfClass(typeof(RebarShape)).Cast<RebarShape>().FirstOrDefault(o => !string.IsNullOrEmpty(Shape) && o.Name == Shape);
        }

        /// <summary>
        /// The normal of the bar's plane, XVec × YVec; null where either is missing.
        /// </summary>
        public XYZ GetNormal()
        {
            return XVec == null || YVec == null ? null : XVec.CrossProduct(YVec).Normalize();
        }

        /// <summary>
        /// The hook's orientation; left where there is no hook.
        /// </summary>
        public static RebarHookOrientation GetHookOrientation(RalvoZaHook hook)
        {
            return hook?.HookOrientation ?? RebarHookOrientation.Left;
        }

        /// <summary>
        /// A new bar set: more than one bar is laid out as a fixed number (Count over ArrayLength)
        /// through the host release's SetLayoutAsFixedNumber; then recorded as SetRecord does.
        /// </summary>
        protected Autodesk.Revit.DB.Structure.Rebar SetRebar(Autodesk.Revit.DB.Structure.Rebar rebar)
        {
            if (Count > 1)
            {
                RevitVersionCommon.XcRevitVersionCommonMethods.SetLayoutAsFixedNumber(rebar.Document.Application.VersionNumber, rebar, Count, ArrayLength,
                    IsBarsOnNormalSide, IsIncludeFirstBar, IsIncludeLastBar);
            }
            SetRecord(rebar);
            return rebar;
        }

        /// <summary>
        /// A new bar set or container: its 钢筋类型 parameter (the show/hide window groups by it) takes
        /// Name, and its ids go into RebarID and UniqueId, which ConvertModel writes into the row.
        /// </summary>
        protected void SetRecord(Element element)
        {
            element.LookupParameter(RebarKindParameter)?.Set(Name);
            RebarID = element.Id.IntegerValue;
            UniqueId = element.UniqueId;
        }

        /// <summary>
        /// The bar set from the shape named Shape, fitted to the box of Origin, XVec and YVec, with
        /// this data's bar type and hooks.
        /// </summary>
        protected Autodesk.Revit.DB.Structure.Rebar CreateFromShape(Document doc)
        {
            var rebar = Autodesk.Revit.DB.Structure.Rebar.CreateFromRebarShape(doc, GetRebarShape(doc), GetBarType(doc, BarType.Diameter), doc.GetElement(HostId), Origin, XVec, YVec);
            rebar.SetHookTypeId(0, GetHookType(doc, HookS)?.Id ?? ElementId.InvalidElementId);
            rebar.SetHookTypeId(1, GetHookType(doc, HookE)?.Id ?? ElementId.InvalidElementId);
            return SetRebar(rebar);
        }

        /// <summary>
        /// The length of the curves in millimetres, rounded.
        /// </summary>
        protected static double GetLength(IEnumerable<Curve> curves)
        {
            return Math.Round(curves.Sum(o => o.Length) * SysConfigModel.NUMBER_FOOT);
        }

        /// <summary>
        /// Name of the text parameter that holds the bar's kind.
        /// </summary>
        public const string RebarKindParameter = "钢筋类型";
        #endregion

    }
}
