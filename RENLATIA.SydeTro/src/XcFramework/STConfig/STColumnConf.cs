/*
 * Column settings extend the shared concrete settings with a single-segment flag, zoom and
 * combination factors, several GJ- and ZJ-prefixed options, a Wh flag and two rebar collections.
 * Every setter stores its value and raises a notification under the property's own name, so a
 * bound view refreshes one field at a time. Because this type is an STColumnConf, the inherited
 * BPT falls back to the column default of 30 when no positive cover is stored. It is Serializable
 * and named in the base class's XmlInclude list, so it can round-trip when written as an
 * STConfigBase.
 */
using System;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.XcFramework.STConfig
{
    [Serializable]
    public class STColumnConf : STConfigBase
    {
        private bool _singleSegmentMode;
        public bool SingleSegmentMode
        {
            get
            { return _singleSegmentMode; }
            set
            {
                _singleSegmentMode = value;
                NotifyOfPropertyChange(nameof(SingleSegmentMode));
            }
        }

        private double _zoom;
        public double Zoom
        {
            get
            { return _zoom; }
            set
            {
                _zoom = value;
                NotifyOfPropertyChange(nameof(Zoom));
            }
        }

        /// <summary>
        /// This value is separate from the CombinFactor declared on STPlate, because the base class
        /// declares none and each setting class keeps its own.
        /// </summary>
        private double _combinFactor;
        public double CombinFactor
        {
            get
            { return _combinFactor; }
            set
            {
                _combinFactor = value;
                NotifyOfPropertyChange(nameof(CombinFactor));
            }
        }

        /// <summary>
        /// These fields have no initializers, so the integer starts at 0, the flags at false, and
        /// both RebarCollection references at null until a setter runs. Code that reads WhColumnZJ
        /// or WhColumnGJ on a fresh instance must handle null.
        /// </summary>
        private int _gjDiameterLagerThen;
        private Level _gjLevelDefault;
        private Level _gjLevelSetAs;
        private bool _gjAreaUseMax;
        private bool _gjStyleUseJing;
        private bool _zjBHTheSame;
        private bool _zjBHTheSameDiameter;
        private RebarCollection _whColumnZJ;
        private RebarCollection _whColumnGJ;
        private bool _whUserOnly;

        public Level GJLevelDefault
        {
            get
            {
                return _gjLevelDefault;
            }
            set
            {
                _gjLevelDefault = value;
                NotifyOfPropertyChange(nameof(GJLevelDefault));
            }
        }

        /// <summary>
        /// GJDiameterLagerThen, GJLevelDefault and GJLevelSetAs are stored independently. Nothing
        /// in this class compares a diameter with the threshold or chooses one level over the
        /// other.
        /// </summary>
        public int GJDiameterLagerThen
        {
            get
            {
                return _gjDiameterLagerThen;
            }
            set
            {
                _gjDiameterLagerThen = value;
                NotifyOfPropertyChange(nameof(GJDiameterLagerThen));
            }
        }

        public Level GJLevelSetAs
        {
            get
            {
                return _gjLevelSetAs;
            }
            set
            {
                _gjLevelSetAs = value;
                NotifyOfPropertyChange(nameof(GJLevelSetAs));
            }
        }

        public bool GJAreaUseMax
        {
            get
            {
                return _gjAreaUseMax;
            }
            set
            {
                _gjAreaUseMax = value;
                NotifyOfPropertyChange(nameof(GJAreaUseMax));
            }
        }

        /// <summary>
        /// The public name GJStyleJing differs from its backing field _gjStyleUseJing. The
        /// notification uses the public name, which is the name bindings must use.
        /// </summary>
        public bool GJStyleJing
        {
            get
            {
                return _gjStyleUseJing;
            }
            set
            {
                _gjStyleUseJing = value;
                NotifyOfPropertyChange(nameof(GJStyleJing));
            }
        }

        public bool ZJBHTheSame
        {
            get
            {
                return _zjBHTheSame;
            }
            set
            {
                _zjBHTheSame = value;
                NotifyOfPropertyChange(nameof(ZJBHTheSame));
            }
        }

        public bool ZJBHTheSameDiameter
        {
            get
            { return _zjBHTheSameDiameter; }
            set
            {
                _zjBHTheSameDiameter = value;
                NotifyOfPropertyChange(nameof(ZJBHTheSameDiameter));
            }
        }

        public bool WhUserOnly
        {
            get
            {
                return _whUserOnly;
            }
            set
            {
                _whUserOnly = value;
                NotifyOfPropertyChange(nameof(WhUserOnly));
            }
        }

        /// <summary>
        /// Assigning a new collection notifies. Changes made inside the existing collection do not
        /// pass through this setter, so they raise no WhColumnZJ notification here.
        /// </summary>
        public RebarCollection WhColumnZJ
        {
            get
            { return _whColumnZJ; }
            set
            {
                _whColumnZJ = value;
                NotifyOfPropertyChange(nameof(WhColumnZJ));
            }
        }

        public RebarCollection WhColumnGJ
        {
            get
            { return _whColumnGJ; }
            set
            {
                _whColumnGJ = value;
                NotifyOfPropertyChange(nameof(WhColumnGJ));
            }
        }
    }
}
