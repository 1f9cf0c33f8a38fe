namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// A block of a zip entry's extra data, marked by its tag.
	/// </summary>
	public interface ITaggedData
	{
		short TagID { get; }

		void SetData(byte[] data, int offset, int count);

		byte[] GetData();
	}
}
