/*
 * Models a canopy entirely from settable values. These are its placement (Location, Angle,
 * Elevation, OffsetD), a section, the sizes and counts of its shutter, tightwire and Isteel parts,
 * and its overall length and width. No member checks or derives anything.
 */
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.Building
{
	public class STCanopy : STModelObject
	{
		private SectionBase _Section;

		/// <summary>
		/// With no initializer, Category returns the enum's default value for every canopy.
		/// </summary>
		public override Category Category { get; }

		public GePoint3d Location { get; set; }

		public double Angle { get; set; }

		public SectionBase Section
		{
			get { return this._Section; }
			set { this._Section = value; }
		}

		public double Elevation { get; set; }

		public double OffsetD { get; set; }

		public double ShutterVPosition { get; set; }

		public double ShutterAfter { get; set; }

		public double ShutterThickness { get; set; }

		public double ShutterWidth { get; set; }

		public double ShutterBefore { get; set; }

		/// <summary>
		/// ShutterNum and IsteelNum are counts held as int, and nothing here keeps them positive.
		/// </summary>
		public int ShutterNum { get; set; }

		public double ShutterRotation { get; set; }

		public double ShutterAxisR { get; set; }

		public double ShutterAxisLength { get; set; }

		public double TightwireR { get; set; }

		public double TightwireFrontEnd { get; set; }

		public double TightwireShadow { get; set; }

		public double IsteelOffset { get; set; }

		public double IsteelHeight { get; set; }

		public double IsteelWidth { get; set; }

		public int IsteelNum { get; set; }

		public double CanopyLength { get; set; }

		public double CanopyWidth { get; set; }
	}
}
