/*
 * Holds a serializable set of footing and soil values: elevation, bury depth, cover thickness,
 * cohesion, InFriction, width and depth factors, and bearing capacity. Each setter only stores its
 * value and raises no change notification from the base class.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.Base
{
	/// <summary>
	/// Formatters that honour Serializable copy these private fields directly. That only works if
	/// NotifyPropertyChangedBase is serializable as well.
	/// </summary>
	[Serializable]
	public class STFootingProperty : NotifyPropertyChangedBase
	{
		/// <summary>
		/// The fields have no initializers, so a new instance holds zero in every value until it is
		/// set.
		/// </summary>
		private double _bottomElevation;

		private double _capBuryDepth;

		private double _coverSoilThick;

		private double _cohesion;

		private double _inFriction;

		private double _widthFactor;

		private double _depthFactor;

		private double _bearingCapacity;

		public double BottomElevation
		{
			get { return this._bottomElevation; }
			set { this._bottomElevation = value; }
		}

		public double CapBuryDepth
		{
			get { return this._capBuryDepth; }
			set { this._capBuryDepth = value; }
		}

		public double CoverSoilThick
		{
			get { return this._coverSoilThick; }
			set { this._coverSoilThick = value; }
		}

		public double Cohesion
		{
			get { return this._cohesion; }
			set { this._cohesion = value; }
		}

		public double InFriction
		{
			get { return this._inFriction; }
			set { this._inFriction = value; }
		}

		public double WidthFactor
		{
			get { return this._widthFactor; }
			set { this._widthFactor = value; }
		}

		public double DepthFactor
		{
			get { return this._depthFactor; }
			set { this._depthFactor = value; }
		}

		public double BearingCapacity
		{
			get { return this._bearingCapacity; }
			set { this._bearingCapacity = value; }
		}
	}
}
