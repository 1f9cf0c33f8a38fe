// Stand-in of the OpenGL binding's polygon tessellator, shipped with the CAD import library (not served): only what the project calls.
using System;
using CADImport;
using OpenGL.Math;

namespace OpenGL.Tesselator
{
    /// <summary>
    /// Cuts polygons into triangles for OpenGL to fill. Plain stand-in of the renderer: it gives no
    /// triangles, so nothing is filled.
    /// </summary>
    public class OpenGLTesselator : IDisposable
    {
        public TessWinding TessWindingRule;
        public DynamicArray<Vector3d> vertexTess = new DynamicArray<Vector3d>(0);
        public BeginMode mode = BeginMode.Triangles;

        public OpenGLTesselator(DynamicArray<Vector3d> points)
        {
        }

        public OpenGLTesselator(Vector3d[] points, int[] counts)
        {
        }

        public void Tesselate()
        {
        }

        public void Dispose()
        {
        }
    }
}
