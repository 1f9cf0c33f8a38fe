/*
 * Static string utilities: a Chinese uppercase numeral for a non-negative integer, text conversion
 * of an X, Y, Z triple, MD5 strings over bytes, text or a stream, joining items with a separator,
 * and OpenNotepadAndSetText. The User32 SendMessage and FindWindowEx imports are declared
 * alongside them.
 */
namespace RENLATIA.SydeTro.Utils
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Cryptography;

    public static class StringHelper
    {
        /// <summary>
        /// With CharSet.Unicode and ExactSpelling off, the runtime binds this entry point to
        /// SendMessageW and marshals lParam as a UTF-16 string pointer.
        /// </summary>
        [DllImport("User32.DLL", EntryPoint = "SendMessage", CharSet = CharSet.Unicode)]
        private static extern int SendMessage(IntPtr hWnd, uint msg, int wParam, string lParam);
        /// <summary>
        /// Also binds to the W variant. A zero hwndParent makes the desktop the parent, and a null
        /// class or window name matches any window.
        /// </summary>
        [DllImport("User32.DLL", EntryPoint = "FindWindowEx", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string className, string windowName);
        /// <summary>返回非负整数大写中文</summary>
        /// <param name="aArabicNumber"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetChineseNumber(Int32 aArabicNumber)
        {
            throw new System.ApplicationException();
        }

        #region 字符串方法
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string XYZToString(double x, double y, double z)
        {
            throw new System.ApplicationException();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool XYZFromString(string input, ref double x, ref double y, ref double z)
        {
            throw new System.ApplicationException();
        }
		/// <summary>拿取该内容的MD5加密字符串</summary>
		/// <param name="content">获取到的内容字节数组</param> 
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static string MD5(byte[] content)
        {

			throw new System.ApplicationException();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string MD5(string text)
        {
            throw new System.ApplicationException();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string MD5(Stream input)
        {
            throw new System.ApplicationException();
        }
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OpenNotepadAndSetText(string txt)
        {
            throw new System.ApplicationException();
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Join<T>(string separator, IEnumerable<T> items) where T :class
        {
            throw new System.ApplicationException();
        }
        /// <summary>
        /// The struct overload also takes a format string; the class and struct constraints split
        /// reference and value item types between the two overloads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Join<T>(string separator, string format, IEnumerable<T> items) where T : struct
        {
            throw new System.ApplicationException();
        }
    }
}
