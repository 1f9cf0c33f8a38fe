using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ICSharpCode.SharpZipLib.Core
{
	/// <summary>
	/// NameFilter filters names by regular expressions. The filter is a list of expressions
	/// separated by ';'; one starting with '-' excludes the names it matches, any other (a leading
	/// '+' is dropped) includes them. A name matches when it is included (every name is when there
	/// are no inclusions) and not excluded. Case is ignored.
	/// </summary>
	public class NameFilter : IScanFilter
	{
		public NameFilter(string filter)
		{
			foreach (string item in (filter ?? string.Empty).Split(';'))
			{
				if (item.Length == 0)
					continue;
				if (item[0] == '-')
					exclusions.Add(new Regex(item.Substring(1), RegexOptions.IgnoreCase));
				else
					inclusions.Add(new Regex(item[0] == '+' ? item.Substring(1) : item, RegexOptions.IgnoreCase));
			}
		}

		public virtual bool IsMatch(string name)
		{
			bool included = inclusions.Count == 0;
			foreach (Regex r in inclusions)
				included |= r.IsMatch(name);
			foreach (Regex r in exclusions)
				included &= !r.IsMatch(name);
			return included;
		}

		List<Regex> inclusions = new List<Regex>();
		List<Regex> exclusions = new List<Regex>();
	}
}
