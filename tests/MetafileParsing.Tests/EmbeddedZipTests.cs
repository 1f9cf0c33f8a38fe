using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using Xunit;

namespace MetafileParsing.Tests
{
    /// <summary>
    /// Huffman decoding of deflate data (the embedded zip code) and the path filter.
    /// </summary>
    public class EmbeddedZipTests
    {
        private static StreamManipulator Input(params byte[] data)
        {
            StreamManipulator input = new StreamManipulator();
            input.SetInput(data, 0, data.Length);
            return input;
        }

        [Fact]
        public void FixedLiteralTreeDecodesLiteralsAndEndOfBlock()
        {
            // 'A' (8-bit code 0x71), 'B' (0x72), end of block (7 zero bits), last bit first.
            StreamManipulator input = Input(0x8E, 0x4E, 0x00);
            Assert.Equal('A', InflaterHuffmanTree.defLitLenTree.GetSymbol(input));
            Assert.Equal('B', InflaterHuffmanTree.defLitLenTree.GetSymbol(input));
            Assert.Equal(256, InflaterHuffmanTree.defLitLenTree.GetSymbol(input));

            // A 9-bit code (literal 200: 0x1C8) split over two bytes; end of block is then read
            // from the last seven bits, and nothing is left.
            input = Input(0x27, 0x00);
            Assert.Equal(200, InflaterHuffmanTree.defLitLenTree.GetSymbol(input));
            Assert.Equal(256, InflaterHuffmanTree.defLitLenTree.GetSymbol(input));
            Assert.Equal(0, input.AvailableBits);
            Assert.Equal(-1, InflaterHuffmanTree.defLitLenTree.GetSymbol(input));
        }

        [Fact]
        public void CodesLongerThanNineBitsGoThroughTheSubtable()
        {
            // Lengths 1..10 and 10: symbol 10 has the code 1111111111, symbol 0 the code 0.
            InflaterHuffmanTree tree = new InflaterHuffmanTree(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 10 });
            StreamManipulator input = Input(0xFF, 0x03);
            Assert.Equal(10, tree.GetSymbol(input));
            // Only six bits are left: the short code is still read from them.
            Assert.Equal(0, tree.GetSymbol(input));
            Assert.Equal(5, input.AvailableBits);

            input = Input(0xFF);
            // Eight ones are the start of a 9-bit code: no symbol, and no bit is taken.
            Assert.Equal(-1, tree.GetSymbol(input));
            Assert.Equal(8, input.AvailableBits);
        }

        [Fact]
        public void PathFilterMatchesFullPaths()
        {
            PathFilter filter = new PathFilter(@"\.shx$;-old_fonts");
            Assert.True(filter.IsMatch("fonts/txt.SHX"));
            Assert.False(filter.IsMatch("fonts/txt.ttf"));
            Assert.False(filter.IsMatch("old_fonts/txt.shx"));
            Assert.False(filter.IsMatch(null));
        }
    }
}
