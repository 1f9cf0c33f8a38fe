/*
 * Holds the reinforcement result of an isolated footing under a single column: bottom hoops in X
 * and Y, a top part that can carry beams, and two column parts. In one column part the edges are
 * longitudinal bars; in the other the edges are hoops. Whether a result exists is judged by HoopX
 * alone. CopyFrom takes all five parts from another output of the same type, and the hoop spacing
 * is read from ColumnO.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;

namespace RENLATIA.SydeTro.Base.Rebar
{
    /// <summary>
    /// 单柱独基配筋出参
    /// </summary>
    [System.Serializable]
    public sealed class STFootingSingleROutput : BaseOutput
    {
        /// <summary>
        /// 基础配筋
        /// </summary>

        private OHoop _botX;

        private OHoop _botY;

        private STFootingSingleROutputTop _top;

        private STFootingSingleROutputO _columnO;

        private STFootingSingleROutputDZ _columnDz;

        public OHoop HoopX { get; set; }

        public OHoop HoopY { get; set; }

        public STFootingSingleROutputO ColumnO { get; set; }

        public STFootingSingleROutputDZ ColumnDZ { get; set; }

        public STFootingSingleROutputTop Top { get; set; }

        /// <summary>
        /// The VM strings are left out of XML serialization, and this class neither fills nor reads
        /// them.
        /// </summary>
        [XmlIgnore()]
        public string VMHoopX { get; set; }

        [XmlIgnore()]
        public string VMHoopY { get; set; }

        [XmlIgnore()]
        public string VMTopX { get; set; }

        [XmlIgnore()]
        public string VMTopY { get; set; }

        public override bool IsEmpty => this.HoopX == null;

        public STFootingSingleROutput() : base()
        {
        }

        public override void CopyFrom(BaseOutput obj)
        {
            var footOut = obj as STFootingSingleROutput;
            if (footOut != null)
            {
                this.HoopX = footOut.HoopX;
                this.HoopY = footOut.HoopY;
                this.ColumnO = footOut.ColumnO;
                this.ColumnDZ = footOut.ColumnDZ;
                this.Top = footOut.Top;
            }
        }

        public override void GetHoopSpace(out int spaceCompact, out int space)
        {
            space = spaceCompact = 0;
            // The order of tests matters: IsEmpty and the null test on ColumnO run first, so
            // ColumnO.Hoop is read only when ColumnO exists.
            if (this.IsEmpty||this.ColumnO == null||this.ColumnO.Hoop.IsEmpty)
            {
                return;
            }

            // The spacing comes from the column hoop, not from HoopX or HoopY, and is used for
            // both results.
            space = spaceCompact = this.ColumnO.Hoop.Space;
        }
    }

    [System.Serializable]
    public sealed class STFootingSingleROutputDZ
    {
        private OLongitudinal _edgeX;
        private OLongitudinal _edgeY;
        private OLongitudinal _corner;
        private OHoop _hoop;

        public OLongitudinal EdgeX { get; set; }

        public OLongitudinal EdgeY { get; set; }

        public OLongitudinal Corner { get; set; }

        public OHoop Hoop { get; set; }
    }

    [System.Serializable]
    public sealed class STFootingSingleROutputO
    {
        private OHoop _edgeX;
        private OHoop _edgeY;
        private OLongitudinal _corner;
        private OHoop _hoop;

        public OHoop EdgeX { get; set; }

        public OHoop EdgeY { get; set; }

        public OLongitudinal Corner { get; set; }

        public OHoop Hoop { get; set; }
    }

    /// <summary>
    /// 墩上部配筋为梁
    /// </summary>
    [System.Serializable]
    public sealed class STFootingSingleROutputTop
    {
        private OHoop _topX;
        private OHoop _topY;
        private OLongitudinal _topSn;
        private List<STFBeamROutput> _beams = new List<STFBeamROutput>();

        public OHoop TopX { get; set; }

        public OHoop TopY { get; set; }

        public OLongitudinal TopSn { get; set; }

        /// <summary>
        /// The list is created with the object and the property has no setter, so callers add beams
        /// to that same list, and it is never null through this class.
        /// </summary>
        public List<STFBeamROutput> Beams => this._beams;
    }
}
