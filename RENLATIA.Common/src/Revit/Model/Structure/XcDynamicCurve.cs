using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Model;

namespace RENLATIA.Common.Revit.Model.Structure
{
    /// <summary>
    /// 墙定位线：每次取点都从墙当前的定位线读取
    /// </summary>
    public class XcDynamicCurve
    {
        private readonly Autodesk.Revit.DB.Wall _wall;

        public XcDynamicCurve(Autodesk.Revit.DB.Wall wall)
        {
            _wall = wall;
        }

        /// <summary>
        /// The key points of the wall's location curve: its two ends for a line, its tessellation
        /// otherwise; none when the wall has no location curve.
        /// </summary>
        public List<XcXyz> GetPoints()
        {
            var curve = (_wall?.Location as LocationCurve)?.Curve;
            return curve == null
                ? new List<XcXyz>()
                : curve.Tessellate().Select(p => new XcXyz(p.X, p.Y, p.Z)).ToList();
        }
    }
}
