/*
 * A field attribute that can be applied several times to one field. To the UID and path kept by
 * TagItemAttribute it adds drawing options: an order index, a description, a font-style need, a
 * DWG draw index, and flags to keep line weight, color and line style.
 */
using System;

namespace RENLATIA.SydeTro.DWG
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class DwgTagAttribute : TagItemAttribute	{
		public int OrderIndex { get; set; }

		public string Description { get; set; }

		public bool NeedFontStyle { get; set; }

		public int DWGDrawIndex { get; set; }

		public bool KeepLineWeight { get; set; }

		public bool KeepColor { get; set; }

		public bool KeepLineStyle { get; set; }

		public DwgTagAttribute(string uid, string path)
			: base(uid, path)
		{
		}
	}
}
