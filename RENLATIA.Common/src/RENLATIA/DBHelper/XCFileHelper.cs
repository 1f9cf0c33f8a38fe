/*
 * Creates directories and reads or writes whole files as Latin1 text, where each byte stands for
 * one character from U+0000 to U+00FF.
 */
using System.IO;
using System.Text;

namespace RENLATIA.DBHelper
{
    /// <summary>
    /// 文件读写；字符串按 Latin1 与字节一一对应，二进制文件也能原样复制
    /// </summary>
    public static class XCFileHelper
    {
        /// <summary>
        /// Code page 28591 is ISO-8859-1, which maps the byte values 0 to 255 onto the characters
        /// with the same numbers.
        /// </summary>
        private static readonly Encoding FileEncoding = Encoding.GetEncoding(28591);

        /// <summary>
        /// 创建目录：isDirectory 为 false 时 path 是文件，创建其所在目录
        /// </summary>
        public static void CreatePath(string path, bool isDirectory)
        {
            // A relative file path is first resolved against the current directory, while a
            // directory path is used as given; a root path has no parent and is skipped, and
            // CreateDirectory also makes any missing parent directories.
            string directory = isDirectory ? path : Path.GetDirectoryName(Path.GetFullPath(path));
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
        }

        public static string ReadFileAsString(string path)
        {
            return File.ReadAllText(path, FileEncoding);
        }

        public static void WriteFileAsString(string path, string content)
        {
            File.WriteAllText(path, content, FileEncoding);
        }
    }
}
