/*
 * Models a stair from plain settable values: bottom and top elevation and offset, width, needed
 * and actual riser counts, and actual riser height and tread depth. Nothing is computed here.
 */
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Building
{
	public class STStair : STModelObject
	{
		public override Category Category { get; } = Category.Stair;

		public double BottomElevation { get; set; }

		public double BottomOffset { get; set; }

		public double TopElevation { get; set; }

		public double TopOffset { get; set; }

		public double Width { get; set; }

		public int NeedRiser { get; set; }

		public int ActualRiser { get; set; }

		public double ActualRiserHeight { get; set; }

		public double ActualTreadDepth { get; set; }
	}
}
