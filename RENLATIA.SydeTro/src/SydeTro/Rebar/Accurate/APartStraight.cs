/*
 * A straight piece of a bar. It has a position (X, Y), a Start and Length along the bar, a layer,
 * a Position, a rebar Type, and an optional anchor object at each end. Every member is a plain
 * field-backed property with no validation, so either anchor may be null and the values are not
 * checked against each other.
 */
namespace RENLATIA.SydeTro.Rebar.Accurate
{
	public class APartStraight : APart	{
		private double _X;
		private double _Y;
		private double _Start;
		private double _Length;
		private int _Layer;
		private Position _Position;
		private RebarType _Type;
		private APartAnchor _LeftAnchor;
		private APartAnchor _RightAnchor;

		public APartAnchor LeftAnchor
		{
			get { return _LeftAnchor; }
			set { _LeftAnchor = value; }
		}

		public APartAnchor RightAnchor
		{
			get { return _RightAnchor; }
			set { _RightAnchor = value; }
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

		public double Start
		{
			get { return _Start; }
			set { _Start = value; }
		}

		public double Length
		{
			get { return _Length; }
			set { _Length = value; }
		}

		public int Layer
		{
			get { return _Layer; }
			set { _Layer = value; }
		}

		public Position Position
		{
			get { return _Position; }
			set { _Position = value; }
		}

		public RebarType Type
		{
			get { return _Type; }
			set { _Type = value; }
		}

		/// <summary>
		/// The output omits Layer, Position and both anchors.
		/// </summary>
		public override string ToString()
		{
			return string.Format("APartStraight {0} ({1}, {2}) Start={3} Length={4}", _Type, _X, _Y, _Start, _Length);
		}
	}
}
