/*
 * Wraps two Revit calls: building a Plane from normal and origin, and placing a WallFoundation
 * under a wall.
 */
using Autodesk.Revit.DB;

namespace RENLATIA.Common.Revit
{
    public class XcReviDiftAPI
    {
        public static Plane CreatePlane(XYZ norm,XYZ origin)
        {
            return new Plane(norm, origin);
        }
        public static WallFoundation CreateWalLFoundation(Document doc,WallFoundationType foundationType,Wall wall)
        {
            return WallFoundation.Create(doc, foundationType.Id, wall.Id);

        }
    }
}
