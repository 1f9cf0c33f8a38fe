/*
 * Adds an end height and a top length and width to the column pier from SectionColumnPier.
 * TopLength and TopWidth evaluate their stored values through Calculator.ExpressionCaculate on
 * read and fall back to the field when it returns null. SideHeight returns its field directly with
 * no evaluation. All three setters pass the field to SetValue by reference and then call
 * OnSectionUpdate. SectionType reports SectionTopColumnPier.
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
    public class SectionTopColumnPier : SectionColumnPier
    {
        #region 字段

        private double _sideHeight;
        //上长
        private double _TopLength;
        //上宽
        private double _TopWidth;

        #endregion

        #region 公共属性

        /// <summary>
        /// 端高
        /// </summary>
        [SectionProperty(4, "端高")]
        public double SideHeight
        {
            // Returns the raw field, so unlike TopLength and TopWidth no calculator call or parse
            // happens here.
            get { return _sideHeight; }
            set
            {
                SetValue(ref _sideHeight, value);
                OnSectionUpdate();
            }
        }

        /// <summary>
        /// 上长
        /// </summary>
        [SectionProperty(5, "上长")]
        public double TopLength
        {
            get
            {
                // Example: a top length of 3 goes in as "3", and a returned string is parsed back
                // with double.Parse.
                var p_value_str = Calculator.ExpressionCaculate(_TopLength.ToString());
                return p_value_str == null ? _TopLength : double.Parse(p_value_str);
            }
            set
            {
                SetValue(ref _TopLength, value);
                OnSectionUpdate();
            }
        }

        /// <summary>
        /// 上宽
        /// </summary>
        [SectionProperty(6, "上宽")]
        public double TopWidth
        {
            get
            {
                var p_value_str = Calculator.ExpressionCaculate(_TopWidth.ToString());
                return p_value_str == null ? _TopWidth : double.Parse(p_value_str);
            }
            set
            {
                SetValue(ref _TopWidth, value);
                OnSectionUpdate();
            }
        }

        #region 只读属性

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.SectionTopColumnPier;
            }
        }

        #endregion
        #endregion
    }
}
