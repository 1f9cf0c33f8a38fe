using System;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Rebar.Accurate;

namespace RENLATIA.SydeTro.Rebar.R3D
{
    /// <summary>
    /// 三维钢筋：一根钢筋所属的构件、直径、级别、所在平面的法向和所属的钢筋组
    /// </summary>
    [Serializable]
    public abstract class RRebar
    {
        [Obsolete("仅供XML序列化使用")]
        protected RRebar() { }

        protected RRebar(STModelObject model)
        {
            ParentModel = model;
        }

        /// <summary>
        /// 钢筋所属的构件
        /// </summary>
        [XmlIgnore]
        public STModelObject ParentModel { get; set; }

        /// <summary>
        /// 直径，单位：mm
        /// </summary>
        public int Diameter { get; set; }

        /// <summary>
        /// 钢筋级别
        /// </summary>
        public Level Grade { get; set; }

        /// <summary>
        /// 钢筋所在平面的法向
        /// </summary>
        public GeDirection3d Normal { get; set; }

        /// <summary>
        /// 长度公式
        /// </summary>
        public string LengthF { get; set; }

        /// <summary>
        /// 钢筋所属的钢筋组；没有归组时为null
        /// </summary>
        [XmlIgnore]
        public RRebarGroup GroupMap { get; set; }

        /// <summary>
        /// 获取描述
        /// </summary>
        public abstract string GetDesc();

        /// <summary>
        /// 获取公式
        /// </summary>
        public abstract string GetFormula();

        /// <summary>
        /// 转换为线条
        /// </summary>
        public abstract object[] ToGeometries();

        /// <summary>
        /// The rebar's own length formula, empty when it has none.
        /// </summary>
        protected string _GetFormula()
        {
            return LengthF ?? string.Empty;
        }

        /// <summary>
        /// 钢筋组的公式描述，如 "A: L=1200 (2*600)"
        /// </summary>
        public static string GetFormulaDesc(RRebarGroup group)
        {
            return string.Format("{0}: {1}={2} ({3})", group.Name, group.LengthD, group.Length, group.LengthF);
        }
    }

    /// <summary>
    /// Common base for stirrups; diameter and grade are copied from the accurate rebar when it is
    /// built.
    /// </summary>
    public abstract class RRebarHoop : RRebar
    {

        /// <summary>
        /// The parameterless constructor exists only for XML serialization.
        /// </summary>
        [System.Obsolete("仅供XML序列化使用")]
        public RRebarHoop() { }
        public RRebarHoop(STModelObject model, AccurateBase aRebar, GeDirection3d normal) : base(model)
        {
            Diameter = aRebar.Diameter;
            Grade = aRebar.Grade;
            Normal = normal;
        }
    }
}
