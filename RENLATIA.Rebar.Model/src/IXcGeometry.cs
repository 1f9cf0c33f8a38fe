/*
 * Contract for model objects that report their direction as a Revit XYZ.
 */
using Autodesk.Revit.DB;

namespace RENLATIA.Rebar.Model
{
    public interface IXcGeometry
    {
        XYZ GetDirection();
    }
}
