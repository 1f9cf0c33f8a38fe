// Stand-in of the OpenGL binding's tessellation winding rule, shipped with the CAD import library (not served): only what the project calls.
namespace OpenGL.Tesselator
{
    public enum TessWinding
    {
        TessWindingOdd
    }
}
