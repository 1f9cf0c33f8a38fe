// Stand-in of the CAD import library's XOR marker drawing (the library is not served): only what the project calls.
using System.Drawing;
using System.Windows.Forms;
using CADImport.FaceModule.SnapModule;

namespace CADImport.FaceModule
{
    public static class PenXorDrawing
    {
        /// <summary>
        /// Draws (or, drawn again, erases) the snap marker on the control's screen. Plain stand-in
        /// of the screen drawing: nothing is drawn.
        /// </summary>
        public static void DrawNodeInCadScreen(SnapMode mode, Rectangle rect, Control control)
        {
        }
    }
}
