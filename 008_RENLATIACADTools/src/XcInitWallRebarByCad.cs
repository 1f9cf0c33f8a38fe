using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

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
