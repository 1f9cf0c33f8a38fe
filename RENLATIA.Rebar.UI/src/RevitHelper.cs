using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// The document, view and level the user works in.
    /// </summary>
    public static class RevitHelper
    {
        /// <summary>
        /// The document open in Revit.
        /// </summary>
        public static UIDocument ActiveUIDocument => WpfProperties.TheAppliction?.ActiveUIDocument;

        /// <summary>
        /// The view open in Revit.
        /// </summary>
        public static Autodesk.Revit.DB.View ActiveView => ActiveUIDocument?.ActiveView;

        /// <summary>
        /// The level of the view open in Revit.
        /// </summary>
        public static Level ActiveLevel => ActiveView?.GenLevel;
    }
}
