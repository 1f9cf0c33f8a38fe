/*
 * Models a polygonal pile cap that also acts as a rebar segment. It holds the cap's rebar input
 * and output and maps the INeedRebar and ISTSegment members onto the public RebarInput,
 * RebarOutput and RAccurate. End points, the rebar context and the section are forwarded to the
 * segment that Owner resolves from OwnerSID.
 */
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Base.Rebar;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Specialized;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.Base
{
	public class STCapPolygon : STCap, ISegmentNeedRebar, ISTSegment
	{
		private STInputData<STCapRInput, STCapROutput> _STInputData;

		private int _BPT;

		private bool _IsLocked;

		RENLATIA.SydeTro.Rebar.BaseInput ISTSegment.RebarInput { get { return RebarInput; } }

		STComponent ISTSegment.Owner { get; }

		public ControledObservableCollection<STSegment> Parts => base.Parts;

		/// <summary>
		/// RInput and ROutput are stored apart from RebarInput and RebarOutput. The interface
		/// members read and write RebarInput and RebarOutput, so values set here do not reach code
		/// that goes through INeedRebar.
		/// </summary>
		public STCapRInput RInput { get; set; }

		/// <summary>
		/// The explicit INeedRebar RInput and ROutput members share storage with the public
		/// RebarInput and RebarOutput, which ISTSegment.RebarInput reads too, and RAccurate with
		/// the public RAccurate.
		/// </summary>
		BaseInput INeedRebar.RInputOriginally { get; set; }

		BaseInput INeedRebar.RInputOriginallyOld { get; set; }

		public STCapROutput ROutput { get; set; }

		public AccurateCollection RAccurate { get; set; }

		public int BPT
		{
			get { return this._BPT; }
			set { this._BPT = value; }
		}

		public bool IsLocked
		{
			get { return this._IsLocked; }
			set { this._IsLocked = value; }
		}

		public STCapRInput RebarInput { get; set; }

		public STCapROutput RebarOutput { get; set; }

		/// <summary>
		/// The as cast stores null when the value is not an STCapROutput. The RInput setter below
		/// does the same for anything that is not an STCapRInput.
		/// </summary>
		BaseOutput INeedRebar.ROutput { get => this.RebarOutput; set => this.RebarOutput = value as STCapROutput; }

		BaseInput INeedRebar.RInput { get => this.RebarInput; set => this.RebarInput = value as STCapRInput; }

		AccurateCollection INeedRebar.RAccurate { get => this.RAccurate; set => this.RAccurate = value; }

		public void InvokePropertyChanged(ISegmentNeedRebarProperty property)
		{
		}

		/// <summary>
		/// Owner looks up OwnerSID in Document on every call. If OwnerSID names no
		/// ISegmentNeedRebar, Owner is null and these forwarding methods throw.
		/// </summary>
		public GePoint3d GetEndPoint(int index)
		{
			return this.Owner.GetEndPoint(index);
		}

		public GePoint3d GetEndPointPure(int index)
		{
			return this.Owner.GetEndPointPure(index);
		}

		public BaseContext CreateRebarContext()
		{
			return this.Owner.CreateRebarContext();
		}

		public SectionBase GetSection()
		{
			return this.Owner.Section;
		}
	}
}
