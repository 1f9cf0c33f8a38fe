/*
 * A circular hoop given by a center and a radius in the plane of its normal. It has no description
 * and no geometry, and its formula joins its own length formula with its group's.
 */
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Rebar.Accurate;

namespace RENLATIA.SydeTro.Rebar.R3D
{
    public class RRebarHoopCircle : RRebarHoop
    {
        public GePoint3d Center { get; set; }
        public double Radius { get; set; }
        [System.Obsolete("仅供XML序列化使用")]
        public RRebarHoopCircle() { }
        public RRebarHoopCircle(STModelObject model, AccurateBase aRebar, GeDirection3d normal, GePoint3d center, double radius) : base(model, aRebar, normal)
        {
            Center = center;
            Radius = radius;
        }
        /// <summary>
        /// 获取描述
        /// </summary>
        /// <returns></returns>
        public override string GetDesc()
        {
            return null;
        }

        public override string GetFormula()
        {
            var str = _GetFormula();
            var item = this.GroupMap;
            if (item != null)
            {
                // The group line follows on a new line, e.g. "2*600" then "A: L=1200 (2*600)";
                // without a group only the bar's own formula, possibly empty, is returned.
                str += "\r\n" + RRebar.GetFormulaDesc(item);
            }
            return str;
        }

        /// <summary>
        /// 转换为线条
        /// </summary>
        /// <returns></returns>
        public override object[] ToGeometries()
        {
            return null;
        }
    }
}
