using System.Linq;
using RENLATIA.SydeTro.Framework;

namespace RENLATIA.SydeTro.Utils
{
    /// <summary>
    /// The extension data of the model: one block of bytes that the model keeps among its
    /// extension data and saves with it.
    /// </summary>
    public static class ElementHelper
    {
        /// <summary>
        /// The model whose extension data is read and written.
        /// </summary>
        public static IDocument Document { get; set; }

        /// <summary>
        /// The model's block of bytes; null when there is none yet.
        /// </summary>
        public static byte[] GetExtensionDataBytes()
        {
            return Document?.ExtensionData.OfType<byte[]>().FirstOrDefault();
        }

        /// <summary>
        /// Puts bytes in place of the model's block of bytes.
        /// </summary>
        public static void SetExtensionDataBytes(byte[] bytes)
        {
            var data = Document.ExtensionData;
            byte[] old = data.OfType<byte[]>().FirstOrDefault();
            if (old == null)
                data.Add(bytes);
            else
                data[data.IndexOf(old)] = bytes;
        }
    }
}
