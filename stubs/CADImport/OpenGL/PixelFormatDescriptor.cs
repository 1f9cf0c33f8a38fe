// Stand-in of the OpenGL binding's pixel format descriptor, shipped with the CAD import library (not served): only what the project calls.
using System.Runtime.InteropServices;

namespace OpenGL
{
    [StructLayout(LayoutKind.Sequential)]
    public struct PixelFormatDescriptor
    {
        public short Size;
        public short Version;
        public PixelFormatDescriptorFlags Flags;
        public PixelType1 PixelType;
        public byte ColorBits;
        public byte DepthBits;
        public byte StencilBits;
    }
}
