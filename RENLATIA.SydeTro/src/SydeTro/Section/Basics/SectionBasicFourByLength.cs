/*
 * Extends the two-beam footing measured along its length into a four-column footing by adding a
 * second beam's width and height and the centre offsets of both beams. Each value sits in a plain
 * field behind a property tagged with sort index 9 to 12. SectionData.Reorganize therefore places
 * these four after any properties with lower indexes.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 四柱独基   长方向
    /// </summary>
    [Serializable]
    [SectionType("四柱独基_长方向")]
    public class SectionBasicFourByLength : SectionTwoBasicLength
    {

        /// <summary>
        /// The setters below store values without any range check, so zero or negative sizes and
        /// offsets pass through unchanged.
        /// </summary>
        private double _secondBeamWidth;// 第二梁的宽度
        private double _secondBeamHeight;	// 第二梁的高
        private double _firstOffset;	    // 第一梁心偏移
        private double _secondOffset;	    // 第二梁心偏移

        /// <summary>
        /// 第二梁宽
        /// </summary>
        [SectionProperty(9, "第二梁宽")]
        public double SecondBeamWidth
        {
            get { return _secondBeamWidth; }
            set { _secondBeamWidth = value; }
        }

        /// <summary>
        /// 第二梁高
        /// </summary>
        [SectionProperty(10, "第二梁高")]
        public double SecondBeamHeight
        {
            get { return _secondBeamHeight; }
            set { _secondBeamHeight = value; }
        }

        /// <summary>
        /// 第一梁心偏移
        /// </summary>
        [SectionProperty(11, "第一梁心偏移")]
        public double FirstOffset
        {
            get { return _firstOffset; }
            set { _firstOffset = value; }
        }

        /// <summary>
        /// 第二梁心偏移
        /// </summary>
        [SectionProperty(12, "第二梁心偏移")]
        public double SecondOffset
        {
            get { return _secondOffset; }
            set { _secondOffset = value; }
        }

        /// <summary>
        /// 类型
        /// </summary>
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.SectionBasicFourByLength;
            }
        }
    }
}
