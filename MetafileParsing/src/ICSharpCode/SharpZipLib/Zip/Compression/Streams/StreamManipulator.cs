namespace ICSharpCode.SharpZipLib.Zip.Compression.Streams
{
	/// <summary>
	/// Reads bits from a byte buffer, lowest bit of each byte first, as deflate packs them.
	/// </summary>
	public class StreamManipulator
	{
		byte[] window_;
		int windowStart_;
		int windowEnd_;
		uint buffer_;
		int bitsInBuffer_;

		/// <summary>
		/// Gives the bytes to read from.
		/// </summary>
		public void SetInput(byte[] buffer, int offset, int count)
		{
			window_ = buffer;
			windowStart_ = offset;
			windowEnd_ = offset + count;
		}

		/// <summary>
		/// The next bitCount bits, without taking them, or -1 when fewer are left.
		/// </summary>
		public int PeekBits(int bitCount)
		{
			while (bitsInBuffer_ < bitCount)
			{
				if (windowStart_ == windowEnd_)
					return -1;
				buffer_ |= (uint)window_[windowStart_++] << bitsInBuffer_;
				bitsInBuffer_ += 8;
			}
			return (int)(buffer_ & ((1u << bitCount) - 1));
		}

		/// <summary>
		/// Takes bitCount bits that PeekBits has shown.
		/// </summary>
		public void DropBits(int bitCount)
		{
			buffer_ >>= bitCount;
			bitsInBuffer_ -= bitCount;
		}

		/// <summary>
		/// The bits read in and not yet taken.
		/// </summary>
		public int AvailableBits
		{
			get { return bitsInBuffer_; }
		}
	}
}
