using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common.Revit.Model.Rebar;

namespace RENLATIA.Rebar.Model.Slab
{
}
