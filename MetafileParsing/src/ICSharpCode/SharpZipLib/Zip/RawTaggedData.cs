using System;

namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// A class to hold a raw byte encoded block of extra data.
	/// </summary>
	public class RawTaggedData : ITaggedData
	{
		/// <summary>
		/// Initialise a new instance.
		/// </summary>
		/// <param name="tag">The tag value to use.</param>
		public RawTaggedData(short tag)
		{
			this._tag = tag;
		}
		
		/// <summary>
		/// Get the ID for this tagged data value.
		/// </summary>
		public short TagID
		{
			get { return _tag; }
			set { _tag = value; }
		}
		
		/// <summary>
		/// Set the contents of this instance.
		/// </summary>
		/// <param name="data">The data block containing the contents.</param>
		/// <param name="offset">The offset of the first byte within the data block.</param>
		/// <param name="count">The number of bytes that make up the contents.</param>
		public void SetData(byte[] data, int offset, int count)
		{
			if ( data == null ) {
				throw new ArgumentNullException("data");
			}
			
			// Copies into a new array, so later changes to the caller's buffer do not reach this
			// instance. A negative count throws here; an offset and count that run past data make
			// Array.Copy throw.
			_data = new byte[count];
			Array.Copy(data, offset, _data, 0, count);
		}
		
		/// <summary>
		/// Get the data representing this instance.
		/// </summary>
		/// <returns>The contents as a raw byte array.</returns>
		public byte[] GetData()
		{
			// Returns the stored array itself, not a copy; it is null until SetData runs or Data
			// is set.
			return _data;
		}
		
		/// <summary>
		/// Gets /sets the data for this instance.
		/// </summary>
		public byte[] Data
		{
			get { return _data; }
			// Stores the caller's array as is, without copying it.
			set { _data = value; }
		}
		
		#region Instance Fields
		short _tag;
		byte[] _data;
		#endregion Instance Fields
	}
}
