/*
 * Declares an empty internal class in the column and wall-column namespace; it has no members.
 */
using Autodesk.Revit.DB;


using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.ColumnAndWallColumn
{
    internal class WeldFitting
    {
    }
}
