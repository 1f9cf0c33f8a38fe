/*
 * A hoop described by its corner points, with width and height values and their formula texts. It
 * turns the points into closed outline segments and builds its formula the same way as the other
 * hoops.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Rebar.Accurate;

namespace RENLATIA.SydeTro.Rebar.R3D
{
    public class RRebarHoopRect : RRebarHoop
    {
        public double Width { get; set; }
        public double Height { get; set; }

        public string WidthF { get; set; }
        public string HeightF { get; set; }

        public GePoint3d[] Points { get; set; }
        [System.Obsolete("仅供XML序列化使用")]
        public RRebarHoopRect() { }
        public RRebarHoopRect(STModelObject model, AccurateBase aRebar, GeDirection3d normal, GePoint3d[] points) : base(model, aRebar, normal)
        {
            Points = points;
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
            var lines = new System.Collections.ArrayList();
            // j trails i and starts at the last point, so the pairs are (last, first), (0, 1), (1,
            // 2) and so on, which closes the outline: 4 points give 8 entries, two per edge. An
            // empty array gives an empty result, and a null Points throws.
            for (int i = 0, j = Points.Length - 1; i < Points.Length; j = i++)
            {
                var p1 = Points[j];
                var p2 = Points[i];
                lines.Add(p1.To3d());
                lines.Add(p2.To3d());
            }
            return lines.ToArray();
        }
    }
}
