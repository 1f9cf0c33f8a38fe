/*
 * Encodes a WPF bitmap as PNG in memory and returns the bytes as Base64 text, so an image can be
 * stored as a string.
 */
using System;
using System.IO;
using System.Windows.Media.Imaging;

namespace RENLATIA.Common.Revit
{
    /// <summary>
    /// 公共函数
    /// </summary>
    public static class CommonFunction
    {
        /// <summary>
        /// 图片以 PNG 编码后的 Base64 文字；没有图片时为 ""
        /// </summary>
        public static string BitmapImageToBase64Str(BitmapImage image)
        {
            if (image == null)
            {
                return "";
            }
            var encoder = new PngBitmapEncoder();
            // The image becomes the encoder's only frame.
            encoder.Frames.Add(BitmapFrame.Create(image));
            using (var stream = new MemoryStream())
            {
                encoder.Save(stream);
                // ToArray copies the whole stream whatever its position, so no rewind is needed
                // after Save.
                return Convert.ToBase64String(stream.ToArray());
            }
        }
    }
}
