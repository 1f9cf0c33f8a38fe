/*
 * Pairs a string with the rectangle it is laid out in, built from x, y, width and height.
 */
namespace RENLATIA.SydeTro.Rebar.R3D
{
    public struct Text
    {
        public string Value;
        public System.Drawing.RectangleF Layout;
        public Text(string text, float x, float y, float width, float height)
        {
            Value = text;
            Layout = new System.Drawing.RectangleF(x, y, width, height);
        }
    }
}
