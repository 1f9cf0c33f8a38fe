/*
 * Contract for column models that take an index i and return the joined column of a given shape,
 * the joined elements found directly or by solid, and the section change along with its planar
 * face.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.UI.Model.DataModel;
using RENLATIA.Common.Revit.Model.Column;

namespace RENLATIA.Rebar.Model.Interface
{
    public interface IXcColumn
    {
        FamilyInstance GetJoinColumn(int i, XcColumnShape shape);

        XcJoinElems GetJoinElems(int i);

        XcJoinElems GetElemsBySolid(int i);

        XcSectionChange GetSection(int i, out PlanarFace face);
    }
}
