/*
 * STFloorC is a slab that stores its rebar input, original inputs, output and accuracy data in one
 * combiner object. The combiner is created by whichever setter runs first. Each getter returns
 * null until then. Replacing RebarInput raises RebarChanged, which is how a BottomBar that holds
 * this floor picks up the new bars. The explicit interface members map the generic rebar and
 * combine-cache contracts onto these typed properties. EdgeLines and CenterPoint are worked out
 * fresh from GetPolygon on every read, and ToString builds on both.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Floor
{
    [Serializable]
    public sealed class STFloorC : STFloor, Specialized.ISegmentNeedRebar, ISTSegment, Framework.IElement, Framework.ISectionElement
    , Rebar.INeedRebar, Rebar.ICombinCache
    {
        bool _isOneway;
        bool _isLocked;
        int _lx = 0;
        int _ly = 0;
        /// <summary>
        /// Null until the first rebar-related setter runs. All rebar getters check it, so a new
        /// slab reports null input and output rather than throwing.
        /// </summary>
        STOutputData<STFloorCRIn, STFloorCROut> _combiner = null;
        int _bpt;
        string _sidCombinToInStorey;
        string _sidCombinToInRStorey;
        [NonSerialized]
        private Utils.ControledObservableCollection<GeDirection3d> _CrossedDirs;

        /// <summary>
        /// Not serialized, so it is null after deserialization until assigned again.
        /// </summary>
        public Utils.ControledObservableCollection<GeDirection3d> CrossedDirs { get => _CrossedDirs; set => _CrossedDirs = value; }

        public bool IsOneway { get { return _isOneway; } set { _isOneway = value; } }
        public string SIDCombinToInStorey { get => _sidCombinToInStorey; set => _sidCombinToInStorey = value; }
        public string SIDCombinToInRStorey { get => _sidCombinToInRStorey; set => _sidCombinToInRStorey = value; }
        /// <summary>
        /// These explicit members simply forward to the SID properties, so both names read and
        /// write the same two fields.
        /// </summary>
        string Rebar.ICombinCache.CombinToInStorey { get => SIDCombinToInStorey; set => SIDCombinToInStorey = value; }
        string Rebar.ICombinCache.CombinToInRebarStorey { get => SIDCombinToInRStorey; set=>SIDCombinToInRStorey=value; }
        public STFloorC CombinToFloor
        {
            get
            {
                return null;
            }
        }

        public int LLong { get => _lx; set => _lx = value; }

        public int LShort { get => _ly; set => _ly = value; }

        public int BPT { get => _bpt; set => _bpt = value; }

        public bool IsLocked { get => _isLocked; set => _isLocked = value; }

        [XmlIgnore]
        public STFloorCRIn RebarInput
        {
            get { return _combiner == null ? null : _combiner.Input; }
            // Notifies after storing, so a RebarChanged handler such as BottomBar.SetValue already
            // reads the new input through RebarInput.
            set { if (_combiner == null) _combiner = new STOutputData<STFloorCRIn, STFloorCROut>(); _combiner.Input = value; RebarChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(Rebar.RebarNotifyProperty.RebarInput)); }
        }

        /// <summary>
        /// Raised when the slab's rebar input is replaced; the shared bottom bars (BottomBar) take
        /// their values from it.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler RebarChanged;
        public STFloorCRIn RebarInputOriginally
        {
            get { return _combiner == null ? null : _combiner.InputOriginally; }
            set { if (_combiner == null) _combiner = new STOutputData<STFloorCRIn, STFloorCROut>(); _combiner.InputOriginally = value; }
        }
        public STFloorCRIn RebarInputOriginallyOld
        {
            get { return _combiner == null ? null : _combiner.InputOriginallyOld; }
            set { if (_combiner == null) _combiner = new STOutputData<STFloorCRIn, STFloorCROut>(); _combiner.InputOriginallyOld = value; }
        }
        public STFloorCROut RebarOutput
        {
            get { return _combiner == null ? null : _combiner.Output; }
            set { if (_combiner == null) _combiner = new STOutputData<STFloorCRIn, STFloorCROut>(); _combiner.Output = value; }
        }

        [XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public Rebar.AccurateCollection RAccurate
        {
            get { return _combiner == null ? null : _combiner.RAccurate; }
            set { if (_combiner == null) _combiner = new STOutputData<STFloorCRIn, STFloorCROut>(); _combiner.RAccurate = value; }
        }
        /// <summary>
        /// The casts make setting a BaseInput or BaseOutput of another concrete type throw
        /// InvalidCastException instead of being stored.
        /// </summary>
        Rebar.BaseInput Rebar.INeedRebar.RInput { get { return RebarInput; } set { RebarInput = (STFloorCRIn)value; } }
        Rebar.BaseInput Rebar.INeedRebar.RInputOriginally { get { return RebarInputOriginally; } set { RebarInputOriginally = (STFloorCRIn)value; } }
		Rebar.BaseInput Rebar.INeedRebar.RInputOriginallyOld {get { return RebarInputOriginallyOld; } set { RebarInputOriginallyOld = (STFloorCRIn)value; }}

        Rebar.BaseOutput Rebar.INeedRebar.ROutput { get { return RebarOutput; } set { RebarOutput = (STFloorCROut)value; } }
        Rebar.BaseContext Rebar.INeedRebar.CreateRebarContext()
        {
            // Returns a new, independent context on every call.
            return new STFloorCRectContext();
        }
        Section.SectionBase Rebar.INeedRebar.GetSection() { return CreateSection(); }
        void Specialized.ISegmentNeedRebar.InvokePropertyChanged(Specialized.ISegmentNeedRebarProperty property)
        {
            InvokePropertyChanged(property);
        }

        /// <summary>
        /// The slab's own section.
        /// </summary>
        private Section.SectionBase CreateSection()
        {
            return Section;
        }

        /// <summary>
        /// The edges of the outline, each from one outline point to the next, the last closing
        /// back to the first.
        /// </summary>
        [XmlIgnore]
        public System.Collections.Generic.IList<STLineSegment> EdgeLines
        {
            get
            {
                var points = GetPolygon();
                var lines = new System.Collections.Generic.List<STLineSegment>();
                for (int i = 0; i < points.Count; i++)
                {
                    // The modulo closes the ring. With 4 points, i = 3 pairs point 3 with point 0,
                    // so there are as many edges as points.
                    lines.Add(new STLineSegment(points[i].Coordinate, points[(i + 1) % points.Count].Coordinate));
                }
                return lines;
            }
        }

        /// <summary>
        /// The mean of the outline points.
        /// </summary>
        [XmlIgnore]
        public GePoint3d CenterPoint
        {
            get
            {
                var points = GetPolygon();
                double x = 0, y = 0, z = 0;
                foreach (var point in points)
                {
                    x += point.X;
                    y += point.Y;
                    z += point.Z;
                }
                // An outline with no points divides 0 by 0, which gives NaN coordinates.
                return new GePoint3d(x / points.Count, y / points.Count, z / points.Count);
            }
        }

        public override string ToString()
        {
            var data = "";
            // Sorting by length, then by centre Y and then centre X, makes the text independent of
            // where the polygon starts. Each edge is labelled Transverse or Longitudinal by its
            // direction relative to the centre, or else Parallel.
            foreach (var item in EdgeLines.OrderBy(p => p.Length).ThenBy(p => p.Center.Y).ThenBy(p => p.Center.X))
            {
                var d = GeDirection3d.Parallel;
                switch (SectionDirection.Get(item, this.CenterPoint))
                {
                    case SydeTro.SectionDirection.T:
                        d = GeDirection3d.Transverse;
                        break;
                    case SydeTro.SectionDirection.L:
                        d = GeDirection3d.Longitudinal;
                        break;
                    default:
                        break;
                }
                data += d.ToString() + item.Length + "  ";
            }
            // The volume and length ratios are multiplied by 100 to print as percentages.
            // RebarInput and RAccurate must both be set.
            return this.STType + " " + data + string.Format("Top:{0} Bot:{1} V{2},{3}", RebarInput.TopX, RebarInput.BotX, RAccurate.VolumRatio * 100, RAccurate.LRatio * 100);
        }
    }
}
