using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.Model;
using RENLATIA.CADTools.Utils;
using RENLATIA.Common.Revit;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.CADTools
{
    public class XcInitSlabRebarByManual
    {
        /// <summary>
        /// Readonly, so this instance always works on one document.
        /// </summary>
        private readonly Document _doc;
    }
}
