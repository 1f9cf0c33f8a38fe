/*
 * A single straight hoop leg between a start point and an end point, with a length value Lm and
 * its formula text LmF.
 */
using System;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Rebar.Accurate;

namespace RENLATIA.SydeTro.Rebar.R3D
{
    public class RRebarHoopSingle : RRebarHoop
    {
        public GePoint3d Start { get; set; }

        public GePoint3d End { get; set; }

        public string LmF { get; set; }
        public double Lm { get; set; }
        [System.Obsolete("仅供XML序列化使用")]
        public RRebarHoopSingle() { }
        public RRebarHoopSingle(STModelObject model, AccurateBase aRebar, GeDirection3d normal, GePoint3d start, GePoint3d end) : base(model, aRebar, normal)
        {
            Start = start;
            End = end;
        }
        /// <summary>
        /// The bar's own formula comes first, then the group's formula line when the bar belongs to
        /// a group.
        /// </summary>
        public override string GetFormula()
        {
            var str = _GetFormula();
            var item = this.GroupMap;
            if (item != null)
            {
                str += "\r\n" + RRebar.GetFormulaDesc(item);
            }
            return str;
        }
        /// <summary>
        /// 获取描述
        /// </summary>
        /// <returns></returns>
        public override string GetDesc()
        {
            return null;
        }

        /// <summary>
        /// 转换为线条
        /// </summary>
        /// <returns></returns>
        public override object[] ToGeometries()
        {
            // Returns six plain numbers, start X, Y, Z then end X, Y, Z, rather than the point
            // objects the rectangle returns.
            return new object[] { Start.X, Start.Y, Start.Z, End.X, End.Y, End.Z };
        }
    }
}
