/*
 * An attribute that holds one CombinTo string. The constructor sets it, and it cannot be changed
 * afterwards.
 */
using System;

namespace RENLATIA.SydeTro.DWG
{
	public sealed class DwgDelCombinAttribute : Attribute	{
		public string CombinTo { get; private set; }

		public DwgDelCombinAttribute(string combinToUID)
		{
			CombinTo = combinToUID;
		}
	}
}
