/*
 * A mutable single-leg hoop with a position (X, Y), a length L0, hook and hole-diameter settings,
 * a hoop type and three offsets, all stored in plain fields without checks. The constructor sets
 * the leg count to 1. Legcount has no setter, so it stays 1 for the object's life. IsLeft is
 * derived from IsRightOrBottom rather than stored, so the two can never disagree.
 */
namespace RENLATIA.SydeTro.Rebar.Accurate
{
	public class AHoopSingle : AHoop	{
		private bool _IsModelS;
		private bool _IsRightOrBottom;
		private bool _Is135;
		private int _StartHoleDiameter;
		private int _EndHoleDiameter;
		private int _HoopType;
		private double _L0;
		private double _X;
		private double _Y;
		private double _HorialOffset;
		private double _TopOffset;
		private double _BottomOffset;
		private int _Legcount;

		public bool IsModelS
		{
			get { return _IsModelS; }
			set { _IsModelS = value; }
		}

		public bool IsRightOrBottom
		{
			get { return _IsRightOrBottom; }
			set { _IsRightOrBottom = value; }
		}

		public bool Is135
		{
			get { return _Is135; }
			set { _Is135 = value; }
		}

		public int StartHoleDiameter
		{
			get { return _StartHoleDiameter; }
			set { _StartHoleDiameter = value; }
		}

		public int EndHoleDiameter
		{
			get { return _EndHoleDiameter; }
			set { _EndHoleDiameter = value; }
		}

		public int HoopType
		{
			get { return _HoopType; }
			set { _HoopType = value; }
		}

		/// <summary>
		/// Overrides AHoop's leg count. There is no setter, so the value stored by the constructor
		/// is the only one this property ever returns.
		/// </summary>
		public override int Legcount
		{
			get { return _Legcount; }
		}

		public double L0
		{
			get { return _L0; }
			set { _L0 = value; }
		}

		public double X
		{
			get { return _X; }
			set { _X = value; }
		}

		public double Y
		{
			get { return _Y; }
			set { _Y = value; }
		}

		public double HorialOffset
		{
			get { return _HorialOffset; }
			set { _HorialOffset = value; }
		}

		public double TopOffset
		{
			get { return _TopOffset; }
			set { _TopOffset = value; }
		}

		public double BottomOffset
		{
			get { return _BottomOffset; }
			set { _BottomOffset = value; }
		}

		/// <summary>
		/// Returns true whenever IsRightOrBottom is false. That includes a new object, where the
		/// flag still has its default of false.
		/// </summary>
		public bool IsLeft()
		{
			return !_IsRightOrBottom;
		}

		/// <summary>
		/// Shows only the position and L0; the hook, hole and offset settings are left out.
		/// </summary>
		public override string ToString()
		{
			return string.Format("AHoopSingle ({0}, {1}) L0={2}", _X, _Y, _L0);
		}

		public AHoopSingle()
		{
			_Legcount = 1;
		}
	}
}
