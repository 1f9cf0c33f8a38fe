// Stand-in of the OpenGL binding's GLU functions, shipped with the CAD import library (not served): only what the project calls.
namespace OpenGL
{
    /// <summary>Plain stand-in of the renderer's utility calls.</summary>
    public static class GLU
    {
        /// <summary>Window to world coordinates; with no view kept, the window point itself.</summary>
        public static int gluUnProject(double winX, double winY, double winZ, double[] model, double[] proj, int[] view, out double objX, out double objY, out double objZ)
        {
            objX = winX;
            objY = winY;
            objZ = winZ;
            return 1;
        }
    }
}
