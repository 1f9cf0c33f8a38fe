// Stand-in of the OpenGL binding's WGL functions, shipped with the CAD import library (not served): only what the project calls.
namespace OpenGL
{
    /// <summary>Plain stand-in of the Windows OpenGL context calls: no context is made.</summary>
    public static class WGL
    {
        public static nint CreateContext(nint deviceContext) { return 0; }
        public static bool MakeCurrent(nint deviceContext, nint renderingContext) { return false; }
        public static bool wglSwapBuffers(nint deviceContext) { return false; }
    }
}
