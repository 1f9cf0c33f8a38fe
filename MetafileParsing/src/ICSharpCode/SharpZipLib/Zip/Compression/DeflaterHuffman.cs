namespace ICSharpCode.SharpZipLib.Zip.Compression
{
	/// <summary>
	/// Huffman coding of deflate.
	/// </summary>
	public class DeflaterHuffman
	{
		static readonly byte[] bit4Reverse = { 0, 8, 4, 12, 2, 10, 6, 14, 1, 9, 5, 13, 3, 11, 7, 15 };

		/// <summary>
		/// Reverses the order of the low 16 bits; deflate sends Huffman codes from their last bit.
		/// </summary>
		public static short BitReverse(int toReverse)
		{
			return (short)(bit4Reverse[toReverse & 0xF] << 12 |
				bit4Reverse[(toReverse >> 4) & 0xF] << 8 |
				bit4Reverse[(toReverse >> 8) & 0xF] << 4 |
				bit4Reverse[(toReverse >> 12) & 0xF]);
		}
	}
}
