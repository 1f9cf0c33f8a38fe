// Stand-in of the OpenGL binding's ClearBufferMask flags, shipped with the CAD import library (not served): only what the project calls.
using System;

namespace OpenGL
{
    [Flags]
    public enum ClearBufferMask
    {
        DepthBufferBit = 0x100,
        AccumBufferBit = 0x200,
        StencilBufferBit = 0x400,
        ColorBufferBit = 0x4000
    }
}
