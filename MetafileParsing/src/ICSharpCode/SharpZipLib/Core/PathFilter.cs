using System.IO;

using ICSharpCode.SharpZipLib.Core;

namespace ICSharpCode.SharpZipLib.Core
{
	/// <summary>
	/// PathFilter filters directories and files using a form of regular expression
	/// by full path name.
	/// See <see cref="NameFilter">NameFilter</see> for more detail on filtering.
	/// </summary>
	public class PathFilter : IScanFilter
	{
		#region Constructors

		/// <summary>
		/// Create a new instance of <see cref="PathFilter"></see>
		/// </summary>
		/// <param name="filter">The <see cref="NameFilter">filter pattern</see> to use.</param>
		public PathFilter(string filter)
		{
			nameFilter = new NameFilter(filter);
		}
		#endregion

		#region IScanFilter Members

		/// <summary>
		/// Test a name to see if it 'matches' the contained filter.
		/// </summary>
		/// <param name="name">Name to test.</param>
		/// <returns>true if the name matches the filter, false if it does not match.</returns>
		public virtual bool IsMatch(string name) {
			bool result = false;
			// A null name never matches. An empty name is tested as an empty string and is not
			// turned into a full path.
			if ( name != null ) {
				// The filter is applied to the absolute path, so a relative name is resolved
				// against the process's current directory before matching.
				string extendedName = (name.Length > 0) ?
				Path.GetFullPath(name) : "";
				result = nameFilter.IsMatch(extendedName);
			}
			return result;
		}

		#endregion

		#region Instance Fields
		NameFilter nameFilter;
		#endregion
	}
}
