/*
 * Models a footing that adds two plain offsets, X and Y, with no logic of its own. Both offsets
 * stay zero until set.
 */
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Base
{
	public class STColumnPier : STFooting
	{
		private double _OffsetX;

		private double _OffsetY;

		public double OffsetX
		{
			get { return this._OffsetX; }
			set { this._OffsetX = value; }
		}

		public double OffsetY
		{
			get { return this._OffsetY; }
			set { this._OffsetY = value; }
		}

		public STColumnPier()
		{
		}
	}
}
