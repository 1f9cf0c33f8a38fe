// Stand-in of the OpenGL binding's window functions, shipped with the CAD import library (not served): only what the project calls.
namespace OpenGL
{
    /// <summary>Plain stand-in of the Windows device context calls: no device is opened.</summary>
    public static class WindowsFunctions
    {
        public static nint GetDC(nint window) { return 0; }
        public static int ChoosePixelFormat(nint deviceContext, ref PixelFormatDescriptor descriptor) { return 0; }
        public static bool SetPixelFormat(nint deviceContext, int format, ref PixelFormatDescriptor descriptor) { return false; }
    }
}
