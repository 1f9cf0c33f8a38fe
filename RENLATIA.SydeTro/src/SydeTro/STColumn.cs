/*
 * Column model object built on STBar that reports Category.Column and stores the column's top and
 * bottom offsets. TopOffset and BotOffset are plain auto-properties with no validation, so both
 * start at 0. When written to XML, the bottom offset appears under the element name BottomOffset
 * rather than its property name.
 */
using System;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Column.Cross;
using RENLATIA.SydeTro.Column.Rect;
using RENLATIA.SydeTro.Column.Round;
using RENLATIA.SydeTro.Longitudinal;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Wall;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// XmlInclude lets an XmlSerializer built for STColumn write and read round, cross and
    /// rectangular column instances, tagging each with its xsi:type; a subclass not listed here
    /// would make serialization throw.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(STColumnCRound))]
    [System.Xml.Serialization.XmlInclude(typeof(STColumnCCross))]
    [System.Xml.Serialization.XmlInclude(typeof(STColumnCRect))]
    public class STColumn : STBar
    {
        /// <summary>
        /// 是否是墙内柱
        /// </summary>
        public bool IsWallColumn => throw new ApplicationException();
        /// <summary>
        /// 柱子标高类别
        /// </summary>
        public override Category Category => Category.Column;

        /// <summary>
        /// 柱顶相对于所在层框架梁顶距离
        /// </summary>
        public double TopOffset { get; set; }
        // 底部偏移量
        /// <summary>
        /// 柱底相对于所在层框架梁顶距离
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "BottomOffset")]
        public double BotOffset { get; set; }
        /// <summary>
        /// 基础上柱为上柱
        /// </summary>
        public override bool SouldSwap => throw new ApplicationException();

        public override GePoint3d GetEndPointOnlyLine(int index)
        {
            throw new ApplicationException();
        }

        public override void Swap()
        {
            throw new ApplicationException();
        }
        public override void SetOffset(GeVector3d start, GeVector3d end)
        {
            throw new ApplicationException();
        }

        public override bool Update(STModelObject obj)
        {
            throw new ApplicationException();
        }
    }
}
