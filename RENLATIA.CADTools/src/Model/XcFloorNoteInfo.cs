/*
 * Describes slab reinforcement read from a drawing. XcFloorNoteInfo holds one rebar note: name,
 * lines, left, right and rebar texts with Revit positions, range lines, angle, id and intersection
 * points. XcSlab holds a slab's top and bottom X and Y rebar strings, level, id and RebarType
 * layer. A UI enum chooses whether slab bars are set by drawing level or by slab number.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace RENLATIA.CADTools.Model
{
    public class XcFloorNoteInfo
    {
        /// <summary>
        /// 板钢筋编号
        /// </summary>
        public string Name { get; set; }

        public List<Line> Lines { get; set; }

        public string Left { get; set; }

        /// <summary>
        /// Left, Right and RebarData each pair with their own position property, and the two halves
        /// of each pair are set separately.
        /// </summary>
        public Autodesk.Revit.DB.XYZ LeftPosition { get; set; }

        public string Right { get; set; }

        public Autodesk.Revit.DB.XYZ RightPosition { get; set; }

        public string RebarData { get; set; }

        public Autodesk.Revit.DB.XYZ RebarDataPosition { get; set; }

        public List<Line> RebarRange { get; set; }

        public double Angle { get; set; }

        public string Id { get; set; }

        public List<Autodesk.Revit.DB.XYZ> LstIntersection { get; set; }
    }

    public class XcSlab
    {
        /// <summary>
        /// 板编号
        /// </summary>
        public string SlabNum { get; set; }

        public string UpXRebar { get; set; }

        public string UpYRebar { get; set; }

        public string DownXRebar { get; set; }

        public string DownYRebar { get; set; }

        public string RebarText { get; set; }

        public Autodesk.Revit.DB.XYZ RebarDirection { get; set; }

        /// <summary>
        /// The enum default is UpRebar, so an XcSlab whose layer was never set reads as the top
        /// layer.
        /// </summary>
        public RebarType SlabRebarType { get; set; }

        /// <summary>
        /// 楼层
        /// </summary>
        public string Level { get; set; }

        public string SlabId { get; set; }
    }

    /// <summary>
    /// /楼板UI界面钢筋信息
    /// </summary>
    public enum RebarType
    {
        /// <summary>
        /// 顶层X
        /// </summary>
        UpRebar,

        /// <summary>
        /// 底层Y
        /// </summary>
        DownRebar,
    }
}

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// 设置图纸层板筋时的方式
    /// </summary>
    public enum SetSlabRebarType
    { 
        /// <summary>
        /// 按照图纸层（自动）
        /// </summary>
        BySlabLevel,
        /// <summary>
        /// 根据板编号，前提是标准层选低层
        /// </summary>
        BySlabNum

    }
}
