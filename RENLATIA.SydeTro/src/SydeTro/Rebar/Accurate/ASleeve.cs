/*
 * A sleeve lap with a name, a position (X, Y) and a Start offset. Its LapType override only adds
 * XmlIgnore, so XmlSerializer skips that value, while reads and writes still pass straight to the
 * base property.
 */
using System.Xml.Serialization;

namespace RENLATIA.SydeTro.Rebar.Accurate
{
	public class ASleeve : APartLap	{
		private double _X;
		private double _Y;
		private double _Start;
		private string _Name;

		public double Start
		{
			get { return _Start; }
			set { _Start = value; }
		}

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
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

		[XmlIgnore]
		public override LapType LapType
		{
			get { return base.LapType; }
			set { base.LapType = value; }
		}
	}
}
