using System;
using System.Collections.Generic;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Column.Rect;
using RENLATIA.SydeTro.Floor;
using RENLATIA.SydeTro.Fitting;
using RENLATIA.SydeTro.Longitudinal;
using RENLATIA.SydeTro.Specialized;
using RENLATIA.SydeTro.Beam.Rect;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.Wall
{
    /// <summary>
    /// Wall with its openings, edge columns, crown beam and concrete fill wall, all of which may be
    /// null.
    /// </summary>
    [Serializable]
    public class STWallSimple : STWall
    {
        ControledObservableCollection<STFitting> _holes = new ControledObservableCollection<STFitting>();

        /// <summary>
        /// 获取或设置墙洞集合
        /// </summary>
        public ControledObservableCollection<RENLATIA.SydeTro.Fitting.STFitting> Fittings
        {
            get { return _holes; }
            set { _holes = value; }
        }
        STColumnCRect _columnLeft;

        /// <summary>
        /// 左边框柱
        /// </summary>
        public STColumnCRect LeftColumn
        {
            get { return _columnLeft; }
            set { _columnLeft = value; }
        }
        STColumnCRect _columnRight;

        /// <summary>
        /// 右边框柱
        /// </summary>
        public STColumnCRect RightColumn
        {
            get { return _columnRight; }
            set { _columnRight = value; }
        }
        /// <summary>
        /// 获取或设置冠梁
        /// </summary>
        public RENLATIA.SydeTro.Beam.Rect.STBeamCRect Beam
        {
            get { return _beam; }
            set { _beam = value; }
        }
        STBeamCRect _beam;
        STColumnCRect _FillWall;

        /// <summary>
        /// 混凝土填充墙
        /// </summary>
        public RENLATIA.SydeTro.Column.Rect.STColumnCRect FillWall
        {
            get { return _FillWall; }
            set { _FillWall = value; }
        }

        /// <summary>
        /// A new list is built on each read: this wall first (when it carries rebar itself, as a
        /// subclass that is an ISegmentNeedRebar does), then fill wall, left and right columns and
        /// beam, leaving out nulls. Adding to it does not change the wall.
        /// </summary>
        public IList<ISegmentNeedRebar> Segments
        {
            get
            {
                List<ISegmentNeedRebar> segs = new List<ISegmentNeedRebar>();
                if (this is ISegmentNeedRebar wall)
                    segs.Add(wall);
                if (null != FillWall)
                    segs.Add(FillWall);
                if (null != LeftColumn)
                    segs.Add(LeftColumn);
                if (null != RightColumn)
                    segs.Add(RightColumn);
                if (null != Beam)
                    segs.Add(Beam);

                return segs;
            }
        }
    }
}
