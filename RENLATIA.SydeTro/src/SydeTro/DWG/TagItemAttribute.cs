/*
 * Abstract base for the tag attributes. UID and Path are fixed by the constructor. The plot and
 * filter settings are settable, so they can be supplied as named arguments in an attribute usage.
 */
using System;

namespace RENLATIA.SydeTro.DWG
{
	public abstract class TagItemAttribute : Attribute	{
		public string UID { get; private set; }

		public string OwnerGroup { get; set; }

		public string Path { get; private set; }

		public int PlotCate { get; set; }

		public PlotType PlotType { get; set; }

		public DWGClass FilterClass { get; set; }

		/// <summary>
		/// Computed from FilterClass on every read, so it has no setter and always matches the
		/// current FilterClass.
		/// </summary>
		public string FilterClassName
		{
			get { return FilterClass.ToString(); }
		}

		public string FilterLayerName { get; set; }

		public string FilterLineStyle { get; set; }

		public bool NeedExplode { get; set; }

		public TagItemAttribute(string uid, string path)
		{
			UID = uid;
			Path = path;
		}
	}
}
