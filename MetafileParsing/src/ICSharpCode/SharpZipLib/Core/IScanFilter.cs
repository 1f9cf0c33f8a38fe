namespace ICSharpCode.SharpZipLib.Core
{
	/// <summary>
	/// A filter that tells which names to take.
	/// </summary>
	public interface IScanFilter
	{
		/// <summary>
		/// Test a name to see if it matches the filter.
		/// </summary>
		bool IsMatch(string name);
	}
}
