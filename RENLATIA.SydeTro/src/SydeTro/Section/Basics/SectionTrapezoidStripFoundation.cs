/*
 * Extends SectionStripFoundation with the width, height and top width of a step. Each property
 * reads by passing its field's text to Calculator.ExpressionCaculate, parsing a non-null answer
 * and otherwise returning the field. Each writes by calling SetValue with the field by reference,
 * followed by OnSectionUpdate. SectionType reports SectionTrapezoidStripFoundation.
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
    public class SectionTrapezoidStripFoundation : SectionStripFoundation
    {
        #region 私有字段

        /// <summary>
        /// Backing values for the step width, height and top width; they start at 0 and change only
        /// through the matching properties.
        /// </summary>
        private double _stepsWidth;
        private double _stepsHeight;
        private double _stepsTopWidth;

        #endregion

        #region 公共属性

        /// <summary>
        /// 台阶宽
        /// </summary>
        [SectionProperty(7, "台阶宽")]
        public double StepsWidth
        {
            get
            {
                // With a stored width of 0.5 the calculator gets "0.5"; a null answer returns 0.5,
                // and any other answer is parsed with double.Parse.
                var p_value_str = Calculator.ExpressionCaculate(_stepsWidth.ToString());
                return p_value_str == null ? _stepsWidth : double.Parse(p_value_str);
            }
            set
            {
                SetValue(ref _stepsWidth, value);
                OnSectionUpdate();
            }
        }

        /// <summary>
        /// 台阶高
        /// </summary>
        [SectionProperty(8, "台阶高")]
        public double StepsHeight
        {
            get
            {
                var p_value_str = Calculator.ExpressionCaculate(_stepsHeight.ToString());
                return p_value_str == null ? _stepsHeight : double.Parse(p_value_str);
            }
            set
            {
                SetValue(ref _stepsHeight, value);
                OnSectionUpdate();
            }
        }

        /// <summary>
        /// 台阶顶部宽
        /// </summary>
        [SectionProperty(9, "台阶顶部宽")]
        public double StepsTopWidth
        {
            get
            {
                var p_value_str = Calculator.ExpressionCaculate(_stepsTopWidth.ToString());
                return p_value_str == null ? _stepsTopWidth : double.Parse(p_value_str);
            }
            set
            {
                SetValue(ref _stepsTopWidth, value);
                OnSectionUpdate();
            }
        }

        #region 只读属性

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.SectionTrapezoidStripFoundation;
            }
        }

        #endregion
        #endregion
    }
}
