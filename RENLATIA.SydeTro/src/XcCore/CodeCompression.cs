using System.IO;
using System.IO.Compression;

namespace RENLATIA.XcCore
{
    /// <summary>
    /// Compresses document streams with GZip. A compressed stream is told apart from a plain one
    /// by the GZip header bytes it starts with.
    /// </summary>
    public static class CodeCompression
    {
        private const int Magic1 = 0x1f;
        private const int Magic2 = 0x8b;

        /// <summary>True where the stream, from its current position, starts with the GZip
        /// header; the position is left where it was.</summary>
        public static bool CompressChecksum(Stream input)
        {
            long position = input.Position;
            int first = input.ReadByte();
            int second = input.ReadByte();
            input.Position = position;
            return first == Magic1 && second == Magic2;
        }

        /// <summary>Writes the rest of input, compressed, to output.</summary>
        public static void Compress(Stream input, Stream output)
        {
            using (GZipStream zip = new GZipStream(output, CompressionMode.Compress, true))
            {
                input.CopyTo(zip);
            }
        }

        /// <summary>Writes the rest of input, decompressed, to output and rewinds output to its start.</summary>
        public static void Decompress(Stream input, Stream output)
        {
            using (GZipStream zip = new GZipStream(input, CompressionMode.Decompress, true))
            {
                zip.CopyTo(output);
            }
            output.Position = 0;
        }
    }
}
