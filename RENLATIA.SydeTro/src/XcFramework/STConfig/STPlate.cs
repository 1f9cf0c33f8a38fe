/*
 * Slab settings are layered on the shared concrete settings: integer algorithm selectors, numeric
 * factors and limits, flags, a deflection object, and top and bottom HoopTable values. Each setter
 * stores its value and raises change notifications for binding. Most setters pass nameof, some
 * pass string literals, and several raise both a literal and the property name. Since STPlate is
 * neither STBeam nor STColumnConf, the inherited BPT uses the slab defaults of 15 or 20. It is
 * Serializable and listed among the base class's XmlInclude types.
 */
using System;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.XcFramework.STConfig
{
    [Serializable]
    public class STPlate : STConfigBase
    {
        /// <summary>
        /// Algorithm and AlgorithmOfTowwayPlate are plain integers. Nothing in this class limits
        /// them to a set of codes, so any int is stored.
        /// </summary>
        private int _algorithm;

        public int Algorithm
        {
            get
            { return _algorithm; }
            set
            {
                _algorithm = value;
                NotifyOfPropertyChange(nameof(Algorithm));
            }
        }

        private int _algorithmOfTowwayPlate;
        public int AlgorithmOfTowwayPlate
        {
            get
            { return _algorithmOfTowwayPlate; }
            set
            {
                _algorithmOfTowwayPlate = value;
                NotifyOfPropertyChange(nameof(AlgorithmOfTowwayPlate));
            }
        }

        /// <summary>
        /// This property is backed by _eanbleActiveMax, and its notification uses the public name
        /// EnableActiveMax.
        /// </summary>
        private bool _eanbleActiveMax;
        public bool EnableActiveMax
        {
            get
            { return _eanbleActiveMax; }
            set
            {
                _eanbleActiveMax = value;
                NotifyOfPropertyChange(nameof(EnableActiveMax));
            }
        }
        private bool _abnormalUseFEA;
        public bool AbnormalUseFEA
        {
            get { return _abnormalUseFEA; }
            set
            {
                _abnormalUseFEA = value;
                NotifyOfPropertyChange(nameof(AbnormalUseFEA));
            }
        }
        /// <summary>
        /// The value is stored as given with no range check, so 0 or negative values pass through
        /// unchanged.
        /// </summary>
        private double _towwayPlateProportion;
        public double TowwayPlateProportion
        {
            get
            { return _towwayPlateProportion; }
            set
            {
                _towwayPlateProportion = value;
                NotifyOfPropertyChange(nameof(TowwayPlateProportion));
            }
        }
        private Level _rebarLevel;
        public Level RebarLevel { get { return _rebarLevel; } set { _rebarLevel = value; NotifyOfPropertyChange(nameof(RebarLevel)); } }
        private double _PRXY;
        public double PRXY
        {
            get { return _PRXY; }
            set
            {
                _PRXY = value;
                NotifyOfPropertyChange(nameof(PRXY));
            }
        }
        /// <summary>
        /// The Greek-letter properties γ0, γG, γQ and β, like PRXY and As, are plain doubles with
        /// no defaults set here, so each reads 0.0 until assigned.
        /// </summary>
        private double _γ0;
        public double γ0
        {
            get { return _γ0; }
            set
            {
                _γ0 = value;
                NotifyOfPropertyChange(nameof(γ0));
            }
        }
        private double _As;
        public double As
        {
            get { return _As; }
            set
            {
                _As = value;
                NotifyOfPropertyChange(nameof(As));
            }
        }
        private double _γG;
        public double γG
        {
            get { return _γG; }
            set
            {
                _γG = value;
                NotifyOfPropertyChange(nameof(γG));
            }
        }
        private double _γQ;
        public double γQ
        {
            get { return _γQ; }
            set
            {
                _γQ = value;
                NotifyOfPropertyChange(nameof(γQ));
            }
        }
        /// <summary>
        /// QuasiPermanentValue and AddPermanentCombo are separate settings, and the flag does not
        /// gate the value within this class.
        /// </summary>
        private double _quasi_permanent_value;
        public double QuasiPermanentValue
        {
            get { return _quasi_permanent_value; }
            set
            {
                _quasi_permanent_value = value;
                NotifyOfPropertyChange(nameof(QuasiPermanentValue));
            }
        }
        private bool _add_permanent_combo;

        public bool AddPermanentCombo
        {
            get { return _add_permanent_combo; }
            set
            {
                _add_permanent_combo = value;
                NotifyOfPropertyChange(nameof(AddPermanentCombo));
            }
        }

        /// <summary>
        /// The public name CovercrakMax differs from the field _max_covercrack, and both bindings
        /// and the notification use CovercrakMax.
        /// </summary>
        private double _max_covercrack;

        public double CovercrakMax
        {
            get { return _max_covercrack; }
            set
            {
                _max_covercrack = value;
                NotifyOfPropertyChange(nameof(CovercrakMax));
            }
        }

        private double _β;
        public double β
        {
            get { return _β; }
            set
            {
                _β = value;
                NotifyOfPropertyChange(nameof(β));
            }
        }

        private bool _autocalc_plateweight;
        public bool AutoCalcPlateWeight
        {
            get { return _autocalc_plateweight; }
            set
            {
                _autocalc_plateweight = value;
                NotifyOfPropertyChange(nameof(AutoCalcPlateWeight));
            }
        }

        /// <summary>
        /// PlateWeightFactor is stored independently of AutoCalcPlateWeight, and nothing here
        /// derives one from the other.
        /// </summary>
        private double _plateWeightFactor;
        public double PlateWeightFactor
        {
            get
            {
                return _plateWeightFactor;
            }
            set
            {
                _plateWeightFactor = value;
                NotifyOfPropertyChange(nameof(PlateWeightFactor));
            }
        }

        private DeflectionConfig _deflection;

        /// <summary>
        /// Setting a new DeflectionConfig notifies, but edits made on the existing object bypass
        /// this setter. The reference is null until assigned.
        /// </summary>
        public DeflectionConfig Deflection
        {
            get { return _deflection; }
            set
            {
                _deflection = value;
                NotifyOfPropertyChange(nameof(Deflection));
            }
        }

        /// <summary>
        /// These backing fields are declared together ahead of their properties, and several are
        /// exposed under different names. For example, _diameterType sits behind RebarType,
        /// _maxSpaceOfFB behind MaxSpaceOfFBRebar and _thenRebarLevelAs behind
        /// ThenChangeRebarLevelAs.
        /// </summary>
        private double _zoomBottom;

        private double _zoomTop;

        private double _topHoleSpace;
        private int _minDiameter;
        private int _maxSpaceOfFB;
        private double _minDiamterRate;

        private int _diameterType;

        private int _topHoleUnit;

        private bool _changeRebarLevel;

        private int _whenDiamaterMaxThen;

        private Level _thenRebarLevelAs;

        private bool _topGZMaxThen1of3BottomSX;

        private bool _topGZMaxThen1of3BottomDX;

        private bool _xbbGZ;

        private int _xbbH;
        /// <summary>
        /// TopHoleUnit is an int and TopHoleSpace is a double. They are stored separately, with no
        /// conversion between them.
        /// </summary>
        public int TopHoleUnit
        {
            get
            {
                return _topHoleUnit;
            }
            set
            {
                _topHoleUnit = value;
                NotifyOfPropertyChange(nameof(TopHoleUnit));
            }
        }
        /// <summary>
        /// ZoomBottom and ZoomTop are independent of each other and of the Zoom on STColumnConf.
        /// </summary>
        public double ZoomBottom
        {
            get
            {
                return _zoomBottom;
            }
            set
            {
                _zoomBottom = value;
                NotifyOfPropertyChange(nameof(ZoomBottom));
            }
        }
        public double ZoomTop
        {
            get
            {
                return _zoomTop;
            }
            set
            {
                _zoomTop = value;
                NotifyOfPropertyChange(nameof(ZoomTop));
            }
        }

        public double TopHoleSpace
        {
            get
            {
                return _topHoleSpace;
            }
            set
            {
                _topHoleSpace = value;
                NotifyOfPropertyChange(nameof(TopHoleSpace));
            }
        }
        public int MinDiameter
        {
            get { return _minDiameter; }
            set
            {
                _minDiameter = value;
                NotifyOfPropertyChange(nameof(MinDiameter));
            }
        }

        /// <summary>
        /// MaxSpaceOfFBRebar is an int and MinDiamterRate is a double, and neither is checked
        /// against MinDiameter.
        /// </summary>
        public int MaxSpaceOfFBRebar
        {
            get { return _maxSpaceOfFB; }
            set
            {
                _maxSpaceOfFB = value;
                NotifyOfPropertyChange(nameof(MaxSpaceOfFBRebar));
            }
        }

        public double MinDiamterRate
        {
            get { return _minDiamterRate; }
            set
            {
                _minDiamterRate = value;
                NotifyOfPropertyChange(nameof(MinDiamterRate));
            }
        }

        /// <summary>
        /// From here down, the notifications use string literals instead of nameof. Renaming one of
        /// these properties leaves its literal unchanged, so bindings on the new name get no
        /// updates until the literal is edited as well.
        /// </summary>
        public int RebarType
        {
            get
            {
                return _diameterType;
            }
            set
            {
                _diameterType = value;
                NotifyOfPropertyChange("RebarType");

            }
        }

        /// <summary>
        /// ChangeRebarLevel, WhenDiameterMaxThen and ThenChangeRebarLevelAs are stored
        /// independently. This class does not relate them to each other or to MinDiameter.
        /// </summary>
        public bool ChangeRebarLevel
        {
            get { return _changeRebarLevel; }
            set
            {
                _changeRebarLevel = value;
                NotifyOfPropertyChange("ChangeRebarLevel");
            }
        }

        public int WhenDiameterMaxThen
        {
            get { return _whenDiamaterMaxThen; }
            set
            {
                _whenDiamaterMaxThen = value;
                NotifyOfPropertyChange("WhenDiameterMaxThen");
            }
        }

        /// <summary>
        /// The notification raised here also uses a string that is not this property's name, and
        /// the property name is raised as well.
        /// </summary>
        public Level ThenChangeRebarLevelAs
        {
            get
            {
                return _thenRebarLevelAs;
            }
            set
            {
                _thenRebarLevelAs = value;
                NotifyOfPropertyChange("ThenRebarLevel");
                NotifyOfPropertyChange(nameof(ThenChangeRebarLevelAs));
            }
        }
        /// <summary>
        /// The SX and DX flags are separate. The notification strings are shorter forms of the
        /// property names, and the property names are raised as well.
        /// </summary>
        public bool TopGZRebarMaxThen1of3BottomSXPlate
        {
            get
            { return _topGZMaxThen1of3BottomSX; }
            set
            {
                _topGZMaxThen1of3BottomSX = value;
                NotifyOfPropertyChange("TopGZMaxThen1of3BottomSX");
                NotifyOfPropertyChange(nameof(TopGZRebarMaxThen1of3BottomSXPlate));
            }
        }
        public bool TopGZRebarMaxThen1of3BottomDXPlate
        {
            get { return _topGZMaxThen1of3BottomDX; }
            set
            {
                _topGZMaxThen1of3BottomDX = value;
                NotifyOfPropertyChange("TopGZMaxThen1of3BottomDX");
                NotifyOfPropertyChange(nameof(TopGZRebarMaxThen1of3BottomDXPlate));
            }
        }

        /// <summary>
        /// The notification strings below, "XBBGZ" and "XBBH", echo the field names, and the
        /// property names are raised as well.
        /// </summary>
        public bool XBPlateSetGZRebarAtBottom
        {
            get { return _xbbGZ; }
            set
            {
                _xbbGZ = value;
                NotifyOfPropertyChange("XBBGZ");
                NotifyOfPropertyChange(nameof(XBPlateSetGZRebarAtBottom));
            }
        }
        public int XBPlateThicknessLimit
        {
            get { return _xbbH; }
            set
            {
                _xbbH = value;
                NotifyOfPropertyChange("XBBH");
                NotifyOfPropertyChange(nameof(XBPlateThicknessLimit));
            }
        }


        /// <summary>
        /// THoopTop and THoopBot each hold their own HoopTable reference, which is null until
        /// assigned. Their literal notification strings match the property names.
        /// </summary>
        private HoopTable _thoopTop;
        public HoopTable THoopTop { get { return _thoopTop; } set { _thoopTop = value; NotifyOfPropertyChange("THoopTop"); } }

        private HoopTable _thoopBot;
        public HoopTable THoopBot { get { return _thoopBot; } set { _thoopBot = value; NotifyOfPropertyChange("THoopBot"); } }

        /// <summary>
        /// This CombinFactor belongs to STPlate alone, and the one on STColumnConf is a separate
        /// member. Setting one never changes the other.
        /// </summary>
        private double _combinFactor;
        public double CombinFactor
        {
            get
            { return _combinFactor; }
            set
            {
                _combinFactor = value;
                NotifyOfPropertyChange("CombinFactor");
            }
        }
    }
}
