// Stand-in of the OpenGL binding's pixel format flags, shipped with the CAD import library (not served): only what the project calls.
using System;

namespace OpenGL
{
    [Flags]
    public enum PixelFormatDescriptorFlags
    {
        DOUBLEBUFFER = 0x1,
        DRAW_TO_WINDOW = 0x4,
        SUPPORT_OPENGL = 0x20
    }
}
