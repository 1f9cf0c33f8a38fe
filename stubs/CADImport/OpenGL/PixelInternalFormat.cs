// Stand-in of the OpenGL binding's PixelInternalFormat values, shipped with the CAD import library (not served): only what the project calls.
namespace OpenGL
{
    public enum PixelInternalFormat
    {
        Rgb8
    }
}
