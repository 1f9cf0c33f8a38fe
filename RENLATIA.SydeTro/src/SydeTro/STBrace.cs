/*
 * Describes a brace bar. It reports the Brace category and keeps three vertical offsets. It reads
 * width, height and concrete design strength from its section and material, giving 0 when the
 * section is null or the material is not concrete. The overrides for swapping ends, reading end
 * points, setting offsets and updating from another model object each throw ApplicationException,
 * so callers going through an STBar reference get an exception instead of a result.
 */
using System;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Longitudinal;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Wall;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 墙斜撑
    /// </summary>
    public class STBrace : STBar
    {
        /// <summary>
        /// 支撑所在层的框架梁顶标高
        /// </summary>
        public override Category Category => Category.Brace;
        /// <summary>
        /// 距离顶端偏移量
        /// </summary>
        public double OffsetZ { get; set; }

        /// <summary>
        /// 截面宽度(取自截面)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double Width => Section == null ? 0 : Section.Width;

        /// <summary>
        /// 截面高度(取自截面)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double Height => Section == null ? 0 : Section.Height;

        /// <summary>
        /// 混凝土轴心抗压强度设计值,由材料的强度等级查得; 0 when the material is not concrete.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double FcCalced => Material is RENLATIA.SydeTro.Material.Concrete concrete ? ConcreteDesignStrength.Fc(concrete.Level) : 0;
        /// <summary>
        /// 距离起点偏移量
        /// </summary>
        public double OffsetZ1 { get; set; }
        /// <summary>
        /// 距离终点偏移量
        /// </summary>
        public double OffsetZ2 { get; set; }
        /// <summary>
        /// 梁端点调换
        /// </summary>
        public override void Swap()
        {
            throw new ApplicationException();
        }
        /// <summary>
        /// Any index, valid or not, ends in ApplicationException, and no end point is computed for
        /// a brace.
        /// </summary>
        public override GePoint3d GetEndPoint(int index)
        {
            throw new ApplicationException();
        }

        public override GePoint3d GetEndPointOnlyLine(int index)
        {
            throw new ApplicationException();
        }

        public override void SetOffset(GeVector3d start, GeVector3d end)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// A caller that updates a brace from another object gets ApplicationException here, never
        /// true or false.
        /// </summary>
        public override bool Update(STModelObject obj)
        {
            throw new ApplicationException();
        }
    }
}
