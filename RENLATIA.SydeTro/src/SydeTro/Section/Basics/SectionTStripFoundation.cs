/*
 * Adds two footing widths to the strip section from SectionAbstractSteelStrip: one for the case
 * without a mortar seam and one for the case with it. On read, both properties evaluate their
 * stored value through Calculator.ExpressionCaculate and fall back to the raw field on a null
 * answer. On write, they call SetValue and then OnSectionUpdate. SectionType reports
 * SectionTStripFoundation.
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
    public class SectionTStripFoundation : SectionAbstractSteelStrip
    {
        #region 字段

        //无砂浆缝时放脚宽
        private double _noMortarSeamWidth;
        //有砂浆缝时放脚宽
        private double _hasMortarSeamWidth;

        #endregion

        #region 公共属性

        /// <summary>
        /// 无砂浆缝时放脚宽
        /// </summary>
        [SectionProperty(9, "无砂浆缝时放脚宽")]
        public double NoMortarSeamWidth
        {
            get
            {
                var p_value_str = Calculator.ExpressionCaculate(_noMortarSeamWidth.ToString());
                // A null result returns the field unchanged; any other result must be numeric text
                // or double.Parse throws.
                return p_value_str == null ? _noMortarSeamWidth : double.Parse(p_value_str);
            }
            set
            {
                SetValue(ref _noMortarSeamWidth, value);
                OnSectionUpdate();
            }
        }

        /// <summary>
        /// 有砂浆缝时放脚宽
        /// </summary>
        [SectionProperty(10, "有砂浆缝时放脚宽")]
        public double HasMortarSeamWidth
        {
            get
            {
                var p_value_str = Calculator.ExpressionCaculate(_hasMortarSeamWidth.ToString());
                return p_value_str == null ? _hasMortarSeamWidth : double.Parse(p_value_str);
            }
            set
            {
                SetValue(ref _hasMortarSeamWidth, value);
                // Each write raises OnSectionUpdate, so setting both widths raises it twice.
                OnSectionUpdate();
            }
        }

        #region 只读属性

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.SectionTStripFoundation;
            }
        }

        #endregion

        #endregion
    }
}
