// Stand-in of the OpenGL binding's drawing context, shipped with the CAD import library (not served): only what the project calls.
namespace OpenGL
{
    public class DrawingContext
    {
    }
}
