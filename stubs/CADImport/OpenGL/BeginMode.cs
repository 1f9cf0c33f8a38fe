// Stand-in of the OpenGL binding's BeginMode values, shipped with the CAD import library (not served): only what the project calls.
namespace OpenGL
{
    public enum BeginMode
    {
        Undefined,
        Lines,
        LineLoop,
        LineStrip,
        Triangles,
        Quads
    }
}
