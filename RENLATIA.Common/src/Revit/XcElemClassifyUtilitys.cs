using Autodesk.Revit.DB;

namespace RENLATIA.Common.Revit
{
    /// <summary>
    /// 构件定位
    /// </summary>
    public static class XcElemClassifyUtilitys
    {
        /// <summary>
        /// The instance's location point; for an instance placed along a curve (a slanted column),
        /// the curve's start. Null when it has neither.
        /// </summary>
        public static XYZ GetLocationPoint(FamilyInstance instance)
        {
            switch (instance?.Location)
            {
                case LocationPoint point:
                    return point.Point;
                case LocationCurve curve:
                    return curve.Curve.GetEndPoint(0);
                default:
                    return null;
            }
        }
    }
}
