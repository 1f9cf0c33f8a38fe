/*
 * Models a railing with a fixed Railing category and four plain settable values for elevation,
 * offsets and length; nothing is computed.
 */
using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Longitudinal;

namespace RENLATIA.SydeTro.Building
{
	public class STRailing : STModelObject
	{
		public override Category Category { get; } = Category.Railing;

		public double BottomElevation { get; set; }

		public double BottomOffset { get; set; }

		public double PedalOffset { get; set; }

		public double Length { get; set; }
	}
}
