/*
 * Models a stepped pile cap with pile length, margin and spacing values, the cap's piles and an
 * optional Family model. Moving the cap shifts either the Family alone or each pile in turn.
 */
using System.Collections.Generic;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Base
{
	public class STCap : STFootingWithStepSection
	{
		private double _PileLength;

		private double _DPileMargin;

		private double _DPileSpacing;

		private List<STPile> _PileList = new List<STPile>();

		public double PileLength
		{
			get { return this._PileLength; }
			set { this._PileLength = value; }
		}

		public double DPileMargin
		{
			get { return this._DPileMargin; }
			set { this._DPileMargin = value; }
		}

		public double DPileSpacing
		{
			get { return this._DPileSpacing; }
			set { this._DPileSpacing = value; }
		}

		public List<STPile> PileList
		{
			get { return this._PileList; }
		}

		/// <summary>
		/// The model standing for the whole cap with its piles, when there is one.
		/// </summary>
		public STModelObject Family { get; set; }

		public override Category Category { get; } = Category.Cap;

		/// <summary>
		/// When Family is set, only Family receives the offset and the pile loop is skipped.
		/// Otherwise every pile in PileList is moved by the same offset.
		/// </summary>
		public override void Transform(GeVector3d offset)
		{
			if (this.Family != null)
			{
				this.Family.Transform(offset);
				return;
			}
			foreach (STPile pile in this.PileList)
			{
				pile.Transform(offset);
			}
		}
	}
}
