/*
 * Holds serializable drawing settings for hoops, crack width, deflection and plan plotting.
 * HoopTable keeps a list of hoop entries, each a diameter and spacing pair. InitAsDefault fills
 * that list with a default grid, then reads the project's hoop values two at a time and passes
 * each value to SetOwner, which looks for matching entries and links them back to the table.
 * CovercrackConfig and DeflectionConfig hold default limits, and DeflectionConfig turns a span L0
 * into a value using three bands. Plot gathers drawing flags, distances and per-element
 * sub-settings, and maps element types to and from short drawing identifiers.
 */
using System;
using System.Xml.Serialization;

using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.XcFramework.STConfig
{
    [Serializable]
    public sealed class HoopTable
    {
        /// <summary>
        /// One table entry, made of a diameter and a spacing. The setters compare doubles exactly,
        /// so assigning the value already held raises no change notification.
        /// </summary>
        [Serializable]
        public sealed class THoop : NotifyPropertyChangedBase
        {
            double _space;
            double _diameter;
            
            /// <summary>
            /// Both attributes keep this back-reference out of XML and binary output, so a
            /// deserialized entry has a null Owner until SetOwner links it again.
            /// </summary>
            [XmlIgnore]
            [NonSerialized]
            private HoopTable _HoopTable;

            public double Space
            {
                get
                {
                    return _space;
                }
                set
                {
                    if(_space != value)
                    {
                        _space = value;
                        RaisePropertyChanged("Space");
                    }
                }
            }

            public double Diameter
            {
                get
                {
                    return _diameter;
                }
                set
                {
                    if(_diameter != value)
                    {
                        _diameter = value;
                        RaisePropertyChanged("Diameter");
                    }
                }
            }

            /// <summary>
            /// Derived from Diameter alone as pi times d squared over four, so Diameter 10 gives
            /// about 78.54. It is not written to XML and is recomputed on every read.
            /// </summary>
            [XmlIgnore]
            public double Area
            {
                get
                {
                    return (Diameter * Diameter * Math.PI) / 4.0;
                }
            }

            /// <summary>
            /// Assigned only by SetOwner within this file. It is not part of the serialized state.
            /// </summary>
            [XmlIgnore]
            internal HoopTable Owner
            {
                get
                {
                    return _HoopTable;
                }
                set
                {
                    _HoopTable = value;
                }
            }

            public THoop() { }
        }

        double _unitSpace;
        double _spaceMode;
        double _spaceMin;
        double _spaceMax;
        double _diameterMin;
        double _diameterMax;
        /// <summary>
        /// Starts as an empty collection, so Thoops is non-null on a new table. The public setter
        /// will still accept any replacement, null included.
        /// </summary>
        ControledObservableCollection<THoop> _thoops = new ControledObservableCollection<THoop>();       
        /// <summary>
        /// A static delegate to the identity method below. InitAsDefault passes each first hoop
        /// value of a pair through it.
        /// </summary>
        static Func<int, int> fun = Diameter;

        private static int Diameter(int d)
        {
            return d;
        }

        /// <summary>
        /// Holds a reference hoop. Equal is true only when both diameter and spacing lie strictly
        /// within 0.1 of it, so 8.05 matches 8.0 but 8.2 does not.
        /// </summary>
        private sealed class THoopCompare
        {
            public THoop _THoop;

            public bool Equal(THoop p_obj)
            {
                return Math.Abs(p_obj.Diameter - _THoop.Diameter) < 0.1 &&
                    Math.Abs(p_obj.Space - _THoop.Space) < 0.1;
            }
        }

        /// <summary>
        /// The table-level settings from here to DiameterMax just store their value. Unlike THoop,
        /// they raise no change notification.
        /// </summary>
        public double UnitSpace
        {
            get
            {
                return _unitSpace;
            }
            set
            {
                if (_unitSpace != value)
                {
                    _unitSpace = value;                    
                }
            }
        }

        public double SpaceMode
        {
            get
            {
                return _spaceMode;
            }
            set
            {
                if (_spaceMode != value)
                {
                    _spaceMode = value;
                }
            }
        }

        public double SpaceMin
        {
            get
            {
                return _spaceMin;
            }
            set
            {
                if (_spaceMin != value)
                {
                    _spaceMin = value;
                }
            }
        }

        public double SpaceMax
        {
            get
            {
                return _spaceMax;
            }
            set
            {
                if (_spaceMax != value)
                {
                    _spaceMax = value;
                }
            }
        }

        public double DiameterMin
        {
            get
            {
                return _diameterMin;
            }
            set
            {
                if (_diameterMin != value)
                {
                    _diameterMin = value;
                }
            }
        }

        public double DiameterMax
        {
            get
            {
                return _diameterMax;
            }
            set
            {
                if (_diameterMax != value)
                {
                    _diameterMax = value;
                }
            }
        }

        public ControledObservableCollection<THoop> Thoops
        {
            get
            {
                return _thoops;
            }
            set
            {
                _thoops = value;
            }
        }

        /// <summary>
        /// Searches p_obj for an entry matching A_1, using the 0.1 tolerance for equality. On a
        /// match it sets Owner to this table on both the found entry and A_1, subject to the
        /// spacing filter A_2.
        /// </summary>
        private bool SetOwner(System.Collections.Generic.IList<THoop> p_obj, THoop A_1, int A_2)
        {
            try
            {
                THoopCompare hoopCompare = new THoopCompare();
                hoopCompare._THoop = A_1;
                // The delegate returns 0 when p is within tolerance of A_1. Otherwise it orders by
                // Space, then by Diameter, which describes a list sorted by spacing and then
                // diameter. The index comes from the IndexOf overload taking the item and this
                // delegate, and a negative result means no entry was found.
                int i = p_obj.IndexOf(A_1, new Func<THoop, THoop, int>((p, c) =>
                {
                    if (hoopCompare.Equal(p)) return 0;
                    if (p.Space < c.Space) return -1;
                    else if (p.Space > c.Space) return 1;
                    if (p.Diameter < c.Diameter) return -1;
                    else if (p.Diameter > c.Diameter) return 1;
                    else return 0;
                }));
                if (i >= 0)
                {
                    // With a non-negative A_2, linking happens only when A_2 falls in the range
                    // from the found entry's spacing up to A_1's spacing. A_1 spacing of zero or
                    // less leaves the top open. For example, found spacing 100 with A_1 spacing
                    // 150 links for A_2 = 120 but not for A_2 = 150.
                    if (A_2 >= 0)
                    {
                        THoop t = p_obj[i];
                        if (A_2 >= t.Space && (A_2 < A_1.Space || A_1.Space <= 0.0))
                        {
                            t.Owner = this;
                            A_1.Owner = this;
                        }
                    }
                    else
                    {
                        // A negative A_2 skips the range test, so any match is linked. Every call
                        // in InitAsDefault passes -1.
                        THoop t = p_obj[i];
                        t.Owner = this;
                        A_1.Owner = this;
                    }
                }
            }
            catch (Exception)
            {
            }
            // Exceptions from the search are swallowed, and the result is true in every case.
            // Callers therefore cannot tell whether a match was found.
            return true;
        }
        /// <summary>
        /// 为选特的箍筋表载入默认的箍间距
        /// </summary>
        public void InitAsDefault()
        {
            // Writes the fields directly, so no setter logic runs. These values make the outer
            // loop below run once.
            _unitSpace = 50.0;
            _spaceMode = 100.0;
            _spaceMin = 100.0;
            _spaceMax = 100.0;
            _diameterMin = 6.0;
            _diameterMax = 10.0;
            _thoops.Clear();
            // Trace with the defaults: i starts at 100, passes 100 <= 100, then steps by 50 to 150
            // and stops. The single pass adds 7 entries: diameter 100 at spacing 0, diameter 100
            // at spacing 100, and diameters 6 to 10 at spacing 100. The int casts truncate any
            // fractional bounds.
            for (int i = (int)_spaceMin; i <= (int)_spaceMax; i = (int)((double)i + _unitSpace))
            {
                _thoops.Add(new THoop { Diameter = (double)i, Space = 0.0 });
                _thoops.Add(new THoop { Diameter = (double)i, Space = _spaceMax });
                // Steps by whole units from DiameterMin to DiameterMax inclusive. With the
                // defaults this gives 6, 7, 8, 9 and 10.
                for (int j = (int)_diameterMin; j <= (int)_diameterMax; j = (int)((double)j + 1.0))
                {
                    _thoops.Add(new THoop
                    {
                        Diameter = (double)j,
                        Space = (double)i
                    });
                }
            }           

            // The using block disposes the enumerator. Each iteration consumes two elements, the
            // second through the extra MoveNext below, whose return value is not checked.
            using (var item = Root.Instance.ST.Project.Hoops.GetEnumerator())
                while (item.MoveNext())
                {
                    // The delegate returns its argument unchanged, so firstDiameter is the raw project
                    // value.
                    var firstDiameter = fun(item.Current);
                    item.MoveNext();
                    var secondDiameter = item.Current;

                    // Each pair yields four probes: both diameters at spacing 0 and at SpaceMax.
                    // The probes are new objects, so the lasting effect of a match is the Owner
                    // set on the entry already in _thoops.
                    SetOwner(_thoops, new THoop { Diameter = (double)firstDiameter, Space = 0.0 }, -1);
                    SetOwner(_thoops, new THoop { Diameter = (double)firstDiameter, Space = _spaceMax }, -1);
                    SetOwner(_thoops, new THoop { Diameter = (double)secondDiameter, Space = 0.0 }, -1);
                    SetOwner(_thoops, new THoop { Diameter = (double)secondDiameter, Space = _spaceMax }, -1);
                }
        }
    }

    /// <summary>
    /// Disabled by default, with limits 0.2, 0.3 and 0.25. Every setter goes through the base class
    /// SetValue.
    /// </summary>
    [Serializable]
    public class CovercrackConfig : NotifyPropertyChangedBase
    {
        bool _enabled = false;
        double _foreverValue = 0.2;
        double _limitationTop = 0.3;
        double _limitationBottom = 0.25;

        public bool Enabled
        {
            get { return _enabled; }
            set { SetValue(ref _enabled, value); }
        }

        public double ForeverValue
        {
            get { return _foreverValue; }
            set { SetValue(ref _foreverValue, value); }
        }

        public double LimitTop
        {
            get { return _limitationTop; }
            set { SetValue(ref _limitationTop, value); }
        }

        public double LimitBottom
        {
            get { return _limitationBottom; }
            set { SetValue(ref _limitationBottom, value); }
        }
    }
    
    /// <summary>
    /// Disabled by default. The span bounds are whole numbers: 4000, 10000 and 17000.
    /// </summary>
    [Serializable]
    public class DeflectionConfig : NotifyPropertyChangedBase
    {
        bool _enabled = false;
        int _deflection7width = 4000;
        int _deflection79width = 10000;
        int _deflection9width = 17000;

        public bool Enabled
        {
            get { return _enabled; }
            set { SetValue(ref _enabled, value); }
        }

        public int Deflection7Width
        {
            get { return _deflection7width; }
            set { SetValue(ref _deflection7width, value); }
        }

        public int Deflection79Width
        {
            get { return _deflection79width; }
            set { SetValue(ref _deflection79width, value); }
        }

        public int Deflection9Width
        {
            get { return _deflection9width; }
            set { SetValue(ref _deflection9width, value); }
        }
        /// <summary>
        /// 通过 L0 计算变形值
        /// </summary>
        public double GetDeflectionValue(int L0)
        {
            // Spans up to Deflection7Width use L0/250, spans up to Deflection9Width use L0/300,
            // and longer spans use L0/400. The double divisor avoids integer division. With the
            // defaults, 4000 gives 16, 6000 gives 20 and 20000 gives 50.
            if (L0 <= Deflection7Width)
                return L0 / 250.0;
            else if (L0 <= Deflection9Width)
                return L0 / 300.0;
            else
                return L0 / 400.0;
        }
    }

    /// <summary>
    /// The sub-setting fields have no initializer, so Beam, Column, Wall, Template, Section and
    /// Plate are null until assigned. Every setter goes through SetValue.
    /// </summary>
    [Serializable]
    public class Plot : NotifyPropertyChangedBase
    {
        bool _autoDimensionAvoid = false;
        bool _autoExclusion = true;
        bool _showViewerInPlanPlot = false;
        bool _showSectionViewerInPlanPlot = false;
        bool _fillBackgroundTrans = false;
        int _gridRange;
        int _planViewType = 0;//默认平面配筋图
        bool _hideGridWithoutColumnAndWall;
        bool _hideGridBubbleInModel = false;
        double _dimensionDistance;
        double _allDimensionDistance;
        double _beamDimensionDistance;
        /// <summary>
        /// The only distance with a non-zero default. The other dimension distances start at 0.
        /// </summary>
        double _beamDimensionMinimumCutLength = 5000;
        bool _addJCStorey;
        bool _addStoreyHeightTable;
        int _scale;
        bool _synchronousView3D;
        PlotBeam _plotBeam;
        PlotColumn _plotColumn;
        PlotTemplate _plotTemplate;
        PlotSection _plotSection;
        PlotPlate _plotPlate;
        PlotWall _plotWall;

        public bool FillBackgroundTrans
        {
            get { return _fillBackgroundTrans; }
            set { SetValue(ref _fillBackgroundTrans, value); }
        }

        public bool SynchronousView3D
        {
            get { return _synchronousView3D; }
            set { SetValue(ref _synchronousView3D, value); }
        }

        public int Scale
        {
            get { return _scale; }
            set { SetValue(ref _scale, value); }
        }

        public bool AddJCStorey
        {
            get { return _addJCStorey; }
            set { SetValue(ref _addJCStorey, value); }
        }

        public bool AddStoreyHeightTable
        {
            get { return _addStoreyHeightTable; }
            set { SetValue(ref _addStoreyHeightTable, value); }
        }

        public int PlanViewType
        {
            get { return _planViewType; }
            set { SetValue(ref _planViewType, value); }
        }

        public bool AutoExclusion
        {
            get { return _autoExclusion; }
            set { SetValue(ref _autoExclusion, value); }
        }

        public bool AutoDimensionAvoid
        {
            get { return _autoDimensionAvoid; }
            set { SetValue(ref _autoDimensionAvoid, value); }
        }

        public bool HideGridWithoutColumnAndWall
        {
            get { return _hideGridWithoutColumnAndWall; }
            set { SetValue(ref _hideGridWithoutColumnAndWall, value); }
        }

        public int GridRange
        {
            get { return _gridRange; }
            set { SetValue(ref _gridRange, value); }
        }

        public bool HideGridBubbleInModel
        {
            get { return _hideGridBubbleInModel; }
            set { SetValue(ref _hideGridBubbleInModel, value); }
        }

        public double DimensionDistance
        {
            get { return _dimensionDistance; }
            set { SetValue(ref _dimensionDistance, value); }
        }

        public double AllDimensionDistance
        {
            get { return _allDimensionDistance; }
            set { SetValue(ref _allDimensionDistance, value); }
        }

        public double BeamDimensionDistance
        {
            get { return _beamDimensionDistance; }
            set { SetValue(ref _beamDimensionDistance, value); }
        }

        public double BeamDimensionMinimumCutLength
        {
            get { return _beamDimensionMinimumCutLength; }
            set { SetValue(ref _beamDimensionMinimumCutLength, value); }
        }

        public bool ShowViewerInPlanPlot
        {
            get { return _showViewerInPlanPlot; }
            set { SetValue(ref _showViewerInPlanPlot, value); }
        }

        public bool ShowSectionViewerInPlanPlot
        {
            get { return _showSectionViewerInPlanPlot; }
            set { SetValue(ref _showSectionViewerInPlanPlot, value); }
        }

        public PlotBeam Beam
        {
            get { return _plotBeam; }
            set { SetValue(ref _plotBeam, value); }
        }

        public PlotColumn Column
        {
            get { return _plotColumn; }
            set { SetValue(ref _plotColumn, value); }
        }

        public PlotWall Wall
        {
            get { return _plotWall; }
            set { SetValue(ref _plotWall, value); }
        }

        public PlotTemplate Template
        {
            get { return _plotTemplate; }
            set { SetValue(ref _plotTemplate, value); }
        }

        public PlotSection Section
        {
            get { return _plotSection; }
            set { SetValue(ref _plotSection, value); }
        }

        public PlotPlate Plate
        {
            get { return _plotPlate; }
            set { SetValue(ref _plotPlate, value); }
        }

        /// <summary>
        /// Returns the short drawing code for an element type, and an empty string for any type not
        /// listed. Beam and Plate both map to "B".
        /// </summary>
        public string STypeToIdentifier(STType stype)
        {
            switch (stype)
            {
                case STType.Beam: return "B";
                case STType.OverhangingBeam: return "L";
                case STType.ConstructionBeam: return "K";
                case STType.OutcopingJoint: return "T";
                case STType.CornerBeam: return "E";
                case STType.Beam2: return "W";
                case STType.Column: return "Z";                
                case STType.Wall: return "Q";
                case STType.Plate: return "B";
                case STType.ConvertBeamUnderWall: return "WD";
                case STType.ConvertBeamBesideWall: return "WCL";
                case STType.ConvertBeamIntheWall: return "WCZ";                
                case STType.Template: return "M";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Matches identifiers exactly and case-sensitively, and returns Unknow for null or any
        /// other string. "B" always comes back as Beam and Plate is reached only through "B0", so
        /// Plate converted to "B" and back yields Beam.
        /// </summary>
        public STType IdentifierToSType(string identifier)
        {
            switch (identifier)
            {
                case "B": return STType.Beam;
                case "L": return STType.OverhangingBeam;
                case "K": return STType.ConstructionBeam;
                case "T": return STType.OutcopingJoint;
                case "E": return STType.CornerBeam;
                case "W": return STType.Beam2;
                case "Z": return STType.Column;                
                case "Q": return STType.Wall;
                case "B0": return STType.Plate;
                case "WD": return STType.ConvertBeamUnderWall;
                case "WCL": return STType.ConvertBeamBesideWall;
                case "WCZ": return STType.ConvertBeamIntheWall;                
                case "M": return STType.Template;
                default: return STType.Unknow;
            }
        }
    }
}
