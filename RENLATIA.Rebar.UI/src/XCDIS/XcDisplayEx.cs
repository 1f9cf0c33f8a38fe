using System;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace RENLATIA.Rebar.UI.XCDIS
{
    /// <summary>
    /// Drawing helpers of the stirrup control.
    /// </summary>
    public static class XcDisplayEx
    {
        /// <summary>
        /// Millimetres a control unit on the stirrup drawing.
        /// </summary>
        public const double MillimetresPerUnit = 5;

        /// <summary>
        /// The image of the file at the path; null when there is no such file.
        /// </summary>
        public static ImageSource ToImageSource(this string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }
            return new BitmapImage(new Uri(Path.GetFullPath(path)));
        }

        /// <summary>
        /// A length in millimetres as a size on the drawing, e.g. 400 gives 80.
        /// </summary>
        public static double AdaptToScaleValue(this double millimetres)
        {
            return millimetres / MillimetresPerUnit;
        }
    }
}
