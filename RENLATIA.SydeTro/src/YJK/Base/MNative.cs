using System.IO;

namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// File reads of the model documents.
    /// </summary>
    static class MNative
    {
        public static byte[] ReadAllBytes(string file)
        {
            return File.ReadAllBytes(file);
        }
    }
}
