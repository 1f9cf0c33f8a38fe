/*
 * Adds X and Y offsets and a first beam width and height to the ladder section from
 * SectionLadderBasic. On read, each of the four properties sends its stored value's text to
 * Calculator.ExpressionCaculate, parsing a non-null answer and otherwise returning the field. On
 * write, each calls SetValue with the field by reference and then OnSectionUpdate. SectionType
 * reports SectionTwoBasicLength, and SectionTwoBasicWidth reuses all of these properties with its
 * own type.
 */
using System;
using RENLATIA.SydeTro.Framework;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace RENLATIA.SydeTro.Section.Basics
{
    [Serializable]
    [SectionType("", 99999)]
    public class SectionTwoBasicLength : SectionLadderBasic
    {
        #region 字段

        //梯子梁方向
        private int _beamDir;

        //X偏移
        private double _xOffset;

        //Y偏移
        private double _yOffset;

        /// <summary>
        /// Backing values for FirstBeamWidth and FirstBeamHeight, which carry SectionProperty
        /// indices 7 and 8, after the two offsets.
        /// </summary>
        private double _firstBeamWidth;

        private double _firstBeamHeight;

        #endregion

        #region 公共属性

        /// <summary>
        /// X偏移
        /// </summary>
        [SectionProperty(5, "X偏移")]
        public double XOffset
        {
            get
            {
                var p_value_str = Calculator.ExpressionCaculate(_xOffset.ToString());
                // A stored offset of -0.25 is sent as "-0.25"; a string answer is parsed with
                // double.Parse, and null returns -0.25.
                return p_value_str == null ? _xOffset : double.Parse(p_value_str);
            }
            set
            {
                SetValue(ref _xOffset, value);
                OnSectionUpdate();
            }
        }

        /// <summary>
        /// Y偏移
        /// </summary>
        [SectionProperty(6, "Y偏移")]
        public double YOffset
        {
            get
            {
                var p_value_str = Calculator.ExpressionCaculate(_yOffset.ToString());
                return p_value_str == null ? _yOffset : double.Parse(p_value_str);
            }
            set
            {
                SetValue(ref _yOffset, value);
                OnSectionUpdate();
            }
        }

        /// <summary>
        /// 第一梁宽
        /// </summary>
        [SectionProperty(7, "第一梁宽")]
        public double FirstBeamWidth
        {
            get
            {
                var p_value_str = Calculator.ExpressionCaculate(_firstBeamWidth.ToString());
                return p_value_str == null ? _firstBeamWidth : double.Parse(p_value_str);
            }
            set
            {
                SetValue(ref _firstBeamWidth, value);
                OnSectionUpdate();
            }
        }

        /// <summary>
        /// 第一梁高
        /// </summary>
        [SectionProperty(8, "第一梁高")]
        public double FirstBeamHeight
        {
            get
            {
                var p_value_str = Calculator.ExpressionCaculate(_firstBeamHeight.ToString());
                return p_value_str == null ? _firstBeamHeight : double.Parse(p_value_str);
            }
            set
            {
                SetValue(ref _firstBeamHeight, value);
                OnSectionUpdate();
            }
        }

        #region "只读属性"

        /// <summary>
        /// SectionTwoBasicWidth overrides this, so the same set of properties reports a different
        /// type.
        /// </summary>
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.SectionTwoBasicLength;
            }
        }


        #endregion

        #endregion
    }
}
