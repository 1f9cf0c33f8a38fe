/*
 * Abstract strip section that adds a left-end height and a right-end height to
 * SectionStripFoundation. Each one is a plain property over its own backing field and carries a
 * SectionProperty order (7 and 8) and a display label.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section.Basics
{
    public abstract class SectionAbstractSteelStrip : SectionStripFoundation
    {
        private double _DLeftHeight;

        /// <summary>
        /// 左端高
        /// </summary>
        [SectionProperty(7, "左端高")]
        public Double DLeftHeight
        {
            get { return _DLeftHeight; }
            set { _DLeftHeight = value; }
        }

        private double _DRightHeight;
        /// <summary>
        /// 右端高
        /// </summary>
        [SectionProperty(8, "右端高")]
        public Double DRightHeight
        {
            get { return _DRightHeight; }
            set { _DRightHeight = value; }
        }
    }
}
