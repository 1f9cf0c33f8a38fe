/*
 * Defines a pile cap section that extends SectionPileCap with a second thickness, X and Y offsets
 * and a second list of longitudinal items. Every numeric property works the same way. The getter
 * turns the stored double into text and runs it through Calculator.ExpressionCaculate. It parses
 * any returned string back to a double and falls back to the stored value on null. The setter
 * passes the field to SetValue by reference and then calls OnSectionUpdate. SectionType reports
 * SectionTPileCap.
 */
using System;
using RENLATIA.SydeTro.Framework;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace RENLATIA.SydeTro.Section.Basics
{
    [Serializable]
    [SectionType("", 99999)]
    public class SectionTPileCap : SectionPileCap
    {
        #region 字段

        private double _dThinkness2;

        /// <summary>
        /// Second longitudinal list; nothing in this class creates it, so it stays null until
        /// LongList2 is assigned.
        /// </summary>
        private List<Longitudinal.LongBase> _longList2;

        private double _xOffset;

        private double _yOffset;

        #endregion

        #region 隐藏属性

        /// <summary>
        /// Plain accessor with no expression evaluation and no OnSectionUpdate call, so replacing
        /// the list does not raise a section update.
        /// </summary>
        public List<Longitudinal.LongBase> LongList2
        {
            get => _longList2;
            set => _longList2 = value;
        }

        #endregion

        #region 公共属性

        /// <summary>
        /// 厚度
        /// </summary>
        [SectionProperty(2, "厚度")]
        public double Thinkness2
        {
            get
            {
                // The stored number is sent as text, so 0.8 goes in as "0.8"; a non-null answer is
                // parsed with double.Parse, which throws if the text is not a number.
                var p_value_str = Calculator.ExpressionCaculate(_dThinkness2.ToString());
                return p_value_str == null ? _dThinkness2 : double.Parse(p_value_str);
            }
            set
            {
                SetValue(ref _dThinkness2, value);
                // Called after SetValue on every assignment, so each write of Thinkness2 raises a
                // section update.
                OnSectionUpdate();
            }
        }

        #region "只读属性"

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.SectionTPileCap;
            }
        }

        #endregion

        /// <summary>
        /// X偏移
        /// </summary>
        [SectionProperty(3, "X偏移")]
        public double XOffset
        {
            get
            {
                var p_value_str = Calculator.ExpressionCaculate(_xOffset.ToString());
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
        [SectionProperty(4, "Y偏移")]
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

        #endregion
    }
}
