using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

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
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Autodesk.Revit.DB.Structure.Rebar CreateInstance(Autodesk.Revit.DB.Document doc)
        {
            throw new ApplicationException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RebarContainer CreateContainerInstance(Document doc)
        {
            throw new ApplicationException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual RalvoZaDB ConvertModel()
        {
            throw new ApplicationException();
        }
        #endregion
        /// <summary>
        /// 复制一份钢筋数据（浅复制：点、向量、弯钩等对象与原数据共用）
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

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
        #endregion

    }
}
