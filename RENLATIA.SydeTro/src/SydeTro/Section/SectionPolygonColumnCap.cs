/*
 * Holds a polygonal column cap plate made of an outline (a list of longitudinal elements), a width
 * and height reported through the Width and Height overrides, and a thickness. Only the thickness
 * is marked as a section property, so width and height are set through RWidth and RHeight
 * directly.
 */
using System;
using System.Collections.Generic;
using RENLATIA.SydeTro.Longitudinal;

namespace RENLATIA.SydeTro.Section
{
    [Serializable]
    [SectionType("多边形方形托板")]
    public class SectionPolygonColumnCap : SectionBase
    {
        private double _width, _height, _dThinkness;
        private List<LongBase> _longList = new List<LongBase>();
        public override double Width => _width;
        public override double Height => _height;
        /// <summary>
        /// 轮廓
        /// </summary>
        public List<LongBase> LongList
        {
            get => _longList;
            // A null assignment is replaced by an empty list, so the outline is never null.
            set
            {
                _longList = value ?? new List<LongBase>();
            }
        }
        /// <summary>
        /// 宽
        /// </summary>
        public double RWidth { get => _width; set => _width = value; }
        /// <summary>
        /// 高
        /// </summary>
        public double RHeight { get => _height; set => _height = value; }
        /// <summary>
        /// 厚度
        /// </summary>
        [SectionPropertyAttribute(0, "厚度")]
        public double Thinkness { get => _dThinkness; set => _dThinkness = value; }
        public override XcSectionType SectionType => XcSectionType.PolygonColumnCap;
    }
}
