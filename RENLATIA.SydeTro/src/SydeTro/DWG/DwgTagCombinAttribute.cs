/*
 * A repeatable field attribute that holds one CombinTo string, which is set by the constructor.
 */
using System;

namespace RENLATIA.SydeTro.DWG
{
	/// <summary>
	/// Because AllowMultiple is set, a single field can name several CombinTo targets.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class DwgTagCombinAttribute : Attribute	{
		public string CombinTo { get; private set; }

		public DwgTagCombinAttribute(string combinToUID)
		{
			CombinTo = combinToUID;
		}
	}
}
