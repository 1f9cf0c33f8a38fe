using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;
using RENLATIA.Common.Utils;
using Rectangle = Autodesk.Revit.DB.Rectangle;

namespace RENLATIA.CADTools
{
    public class XcInitWallRebarByCad
    {
        /// <summary>
        /// Holds the UIApplication, not a Document; readonly, so it stays fixed per instance.
        /// </summary>
        private readonly UIApplication _uiApp;
    }
}
