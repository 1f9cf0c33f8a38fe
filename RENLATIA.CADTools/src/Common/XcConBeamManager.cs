/*
 * Declares the public class XcConBeamManager in this namespace, with no members.
 */
using Autodesk.Revit.DB;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.CADTools.Common
{
    public class XcConBeamManager
    {
    }
}
