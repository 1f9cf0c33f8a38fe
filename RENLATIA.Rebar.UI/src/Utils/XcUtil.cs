using System.Globalization;
using System.Drawing;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.UI.Utils
{
    /// <summary>
    /// Conversions of the node settings' values.
    /// </summary>
    public static class XcUtil
    {
        /// <summary>
        /// Where a code's text stands in a node drawing, from its text "x,y"; no text gives 0,0.
        /// </summary>
        public static PointF StringToCodeTextPos(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return new PointF();
            }
            string[] xy = text.Split(',');
            return new PointF(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// Filters of a node's drawings.
    /// </summary>
    public static class PropertyInfoExtend
    {
        /// <summary>
        /// Whether the drawing carries a description of its codes.
        /// </summary>
        public static bool GetParticularsInfo(XcNodeInfo info)
        {
            return !string.IsNullOrEmpty(info.Particulars);
        }
    }
}
