/*
 * Image helpers for node settings. The class holds two relative resource folder paths, turns a
 * Bitmap into PNG bytes and back, and converts a GDI+ Bitmap to a WPF ImageSource through an
 * HBITMAP that is released afterwards.
 */
using System;
using System.IO;
using System.Windows.Media.Imaging;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Media;
using RENLATIA.Common.Model;
using System.Windows.Media.Effects;
using System.Windows.Controls;
using System.Linq;
using WinForm = System.Windows.Forms;
using System.Windows;
using System.Windows.Interop;
using Newtonsoft.Json;

namespace RENLATIA.Rebar.UI.Utils
{
    /// <summary>
    /// 节点设置-公用类
    /// </summary>
    public class NodeSettingUtils
    {
        /// <summary>
        /// Relative paths, resolved against the process's current directory.
        /// </summary>
        public static string OriginPath = @".\Resource\NodeDetailPics\Origin\";
        public static string ColumnStirrupPath = @".\Resource\NodeDetailPics\ColumnStirrup\";

        /// <summary>
        /// 删除图片中的缓存
        /// </summary>
        /// <param name="hObject"></param>
        /// <returns></returns>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        /// <summary>
        /// 将Bitmap图片转成 字节流
        /// </summary>
        /// <param name="bitmap"></param>
        /// <returns></returns>
        public static byte[] BitmapToBytes(Bitmap bitmap)
        {
            using (var ms = new MemoryStream())
            {
                // Always encodes as PNG, whatever the bitmap's own format.
                bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                ms.Position = 0;
                return ms.ToArray();
            }
        }
        /// <summary>
        /// 将图片字节流转为Bitmap
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static Bitmap BytesToBitmap(byte[] buffer)
        {
            using (var ms = new MemoryStream(buffer))
            {
                using (Bitmap source = new Bitmap(ms))
                {
                    // A copy is returned because a Bitmap read from a stream needs that stream
                    // kept open. The copy stays valid after both the stream and the source are
                    // disposed.
                    return new Bitmap(source);
                }
            }
        }
        /// <summary>
        /// 将Bitmap转成ImageSource
        /// </summary>
        /// <param name="bitmap"></param>
        /// <returns></returns>
        public static ImageSource ChangeBitmapToImageSource(Bitmap bitmap)
        {
            IntPtr bitmapPtr = bitmap.GetHbitmap();
            try
            {
                // The BitmapSource holds its own copy of the pixels, so the HBITMAP can be deleted
                // in finally, even when the call throws.
                return Imaging.CreateBitmapSourceFromHBitmap(bitmapPtr, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                DeleteObject(bitmapPtr);
            }
        }
    }
}
