/*
 * Internal contract that builds an XcBaseStair from one Revit element.
 */
using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.Stair;

namespace RENLATIA.Rebar.Factory
{
    internal interface IXcStairFactory
    {
        XcBaseStair Create(Element element);
    }
}
