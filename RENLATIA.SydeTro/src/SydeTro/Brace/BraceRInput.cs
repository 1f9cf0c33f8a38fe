/*
 * Abstract base for brace rebar inputs that adds section width and height and five stirrup-area
 * values to BaseInput. The stirrup areas (AsvX, AsvY, Asv0X, Asv0Y, HoopAsvj) are kept in
 * protected fields that subclasses can reach. HoopAsv and HoopAsv0 are not stored: they are worked
 * out from a global rebar setting each time they are read, and they are left out of XML
 * serialization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Brace
{
    public abstract class BraceRInput : BaseInput
    {
		protected Double _asvx;

		protected Double _asvy;
		protected Double _asv0x;
		protected Double _asv0y;
		protected Double _asvj;


		[XmlIgnore]
		public double HoopAsv
		{
			get
			{
				// Worked out on every read as twice
				// GlobalConstant.SelectRebarluminance.CrossSectionArea, so it follows that global
				// value; for example, an area of 78.5 gives 157.
				return GlobalConstant.SelectRebarluminance.CrossSectionArea * 2.0;
			}
			set
			{
			}
		}

		/// <summary>
		/// 截面宽度、高度
		/// </summary>
		public double SectionB { get; set; }
		public double SectionH { get; set; }

		/// <summary>
		/// Reports a change of the named input value.
		/// </summary>
		protected void InvokeValueChanged(string name, double value)
		{
			InvokePropertyChanged(name);
		}

		public Double AsvX
		{
			set=>_asvx=value;
            get=>_asvx;
		}

		public Double AsvY
		{
			set=>_asvy=value;
            get=>_asvy;
		}

        [XmlIgnore]
		public double HoopAsv0
		{
			get
			{
				// Uses the same formula as HoopAsv, so the two always read the same value.
				return GlobalConstant.SelectRebarluminance.CrossSectionArea * 2.0;
			}
			set
			{
			}
		}


        public Double Asv0X
		{
			set=>_asv0x=value;
            get=>_asv0x;
		}

		public Double Asv0Y
		{
			set=>_asv0y=value;
            get=>_asv0y;
		}

		public Double HoopAsvj
		{
			set=>_asvj=value;
            get=>_asvj;
		}
    }
}
