using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.Model;
using RENLATIA.CADTools.Utils;

namespace RENLATIA.CADTools
{
    public class XcInitWallRebarByManual
    {
        /// <summary>
        /// Readonly, so this instance always works on one document.
        /// </summary>
        private readonly Document _doc;
    }
}
