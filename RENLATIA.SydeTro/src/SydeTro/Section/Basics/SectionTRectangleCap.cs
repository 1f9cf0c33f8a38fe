/*
 * Adds a second length, width and height plus X and Y offsets to the rectangular cap from
 * SectionRectangleCap. Each added getter runs the text of its stored value through
 * Calculator.ExpressionCaculate. It returns the parsed result, or the raw field when the
 * calculator returns null. Each setter hands the field to SetValue by reference before calling
 * OnSectionUpdate. SectionType reports SectionTRectangleCap, and SectionTRectangleConeCap builds
 * on this class.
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
    public class SectionTRectangleCap : SectionRectangleCap
    {
        #region 字段

        //宽度
        private double _capWidth2;

        //长度
        private double _capLength2;

        //高度
        private double _capHeight2;

        //X偏移
        private double _xOffset;

        //y偏移
        private double _yOffset;

        #endregion

        #region 公共属性

        /// <summary>
        /// 长2
        /// </summary>
        [SectionProperty(4, "长2")]
        public double CapLength2
        {
            get
            {
                // Example: a stored length of 2.4 is passed as "2.4"; if the calculator answers
                // with text it is parsed by double.Parse, otherwise 2.4 is returned unchanged.
                var p_value_str = Calculator.ExpressionCaculate(_capLength2.ToString());
                return p_value_str == null ? _capLength2 : double.Parse(p_value_str);
            }
            set
            {
                SetValue(ref _capLength2, value);
                // Called after SetValue on each assignment, whatever the new value, so every write
                // raises a section update.
                OnSectionUpdate();
            }
        }

        /// <summary>
        /// 宽2
        /// </summary>
        [SectionProperty(5, "宽2")]
        public double CapWidth2
        {
            get
            {
                var p_value_str = Calculator.ExpressionCaculate(_capWidth2.ToString());
                return p_value_str == null ? _capWidth2 : double.Parse(p_value_str);
            }
            set
            {
                SetValue(ref _capWidth2, value);
                OnSectionUpdate();
            }
        }


        /// <summary>
        /// Reads and writes exactly like CapLength2, through its own _capHeight2 field.
        /// </summary>
        [SectionProperty(6, "高2")]
        public double CapHeight2
        {
            get
            {
                var p_value_str = Calculator.ExpressionCaculate(_capHeight2.ToString());
                return p_value_str == null ? _capHeight2 : double.Parse(p_value_str);
            }
            set
            {
                SetValue(ref _capHeight2, value);
                OnSectionUpdate();
            }
        }

        /// <summary>
        /// X偏移
        /// </summary>
        [SectionProperty(7, "X偏移")]
        public double XOffset
        {
            get
            {
                var p_value_str = Calculator.ExpressionCaculate(_xOffset.ToString());
                // Only a null answer falls back to _xOffset; a non-null answer that is not numeric
                // text makes double.Parse throw.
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
        [SectionProperty(8, "Y偏移")]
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

        #region "只读属性"

        /// <summary>
        /// Replaces the base rectangular cap's type with SectionTRectangleCap;
        /// SectionTRectangleConeCap overrides it again.
        /// </summary>
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.SectionTRectangleCap;
            }
        }


        #endregion

        #endregion
    }
}
