/*
 * A single-leg hoop placed by a centre point (CX, CY) and an Angle rather than by X and Y. It also
 * has a length L0, hook flags and a hole diameter for each end. Here the hole diameters are
 * doubles.
 */
namespace RENLATIA.SydeTro.Rebar.Accurate
{
	public class AHoopSingleFlex : AHoop	{
		private bool _Is135;
		private bool _IsModelS;
		private double _LetHoleDiameter;
		private double _RitHoleDiameter;
		private double _CX;
		private double _CY;
		private double _Angle;
		private double _L0;

		/// <summary>
		/// A constant getter fixes this at 1, so no field or constructor step is needed.
		/// </summary>
		public override int Legcount
		{
			get { return 1; }
		}

		public bool Is135
		{
			get { return _Is135; }
			set { _Is135 = value; }
		}

		public bool IsModelS
		{
			get { return _IsModelS; }
			set { _IsModelS = value; }
		}

		public double LetHoleDiameter
		{
			get { return _LetHoleDiameter; }
			set { _LetHoleDiameter = value; }
		}

		public double RitHoleDiameter
		{
			get { return _RitHoleDiameter; }
			set { _RitHoleDiameter = value; }
		}

		public double CX
		{
			get { return _CX; }
			set { _CX = value; }
		}

		public double CY
		{
			get { return _CY; }
			set { _CY = value; }
		}

		public double L0
		{
			get { return _L0; }
			set { _L0 = value; }
		}

		public double Angle
		{
			get { return _Angle; }
			set { _Angle = value; }
		}

		/// <summary>
		/// Reports only the centre, angle and length; the hook flags and hole diameters are not
		/// included.
		/// </summary>
		public override string ToString()
		{
			return string.Format("AHoopSingleFlex ({0}, {1}) Angle={2} L0={3}", _CX, _CY, _Angle, _L0);
		}
	}
}
