using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common.Elem.Function;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.Revit.Model.Slab;
using RENLATIA.Common.Utility;
using RENLATIA.Common.Utility.Math;

namespace RENLATIA.Rebar.Model.Slab
{
}
