// Stand-in of the OpenGL binding's colour, shipped with the CAD import library (not served): only what the project calls.
using System.Drawing;

namespace OpenGL
{
    /// <summary>A colour as four floats from 0 to 1.</summary>
    public struct Color4
    {
        public float R;
        public float G;
        public float B;
        public float A;

        public Color4(Color color)
        {
            R = color.R / 255f;
            G = color.G / 255f;
            B = color.B / 255f;
            A = color.A / 255f;
        }

        public static explicit operator Color4(Color color)
        {
            return new Color4(color);
        }
    }
}
