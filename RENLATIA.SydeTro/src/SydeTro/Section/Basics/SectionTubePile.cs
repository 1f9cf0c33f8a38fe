/*
 * Describes a tube pile section, derived from SectionPile, by a pile diameter and a wall
 * thickness. Both getters evaluate the field's text with Calculator.ExpressionCaculate and parse a
 * non-null result, returning the field when the result is null. Both setters call SetValue by
 * reference and then OnSectionUpdate. SectionType reports SectionTubePile.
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
    public class SectionTubePile : SectionPile
    {
        #region 字段

        //桩直径
        private double _diameter;

        //壁厚
        private double _thinkness;

        #endregion
        #region 公共属性

        /// <summary>
        /// 桩直径
        /// </summary>
        [SectionProperty(2, "桩直径")]
        public double Diameter
        {
            get
            {
                var p_value_str = Calculator.ExpressionCaculate(_diameter.ToString());
                return p_value_str == null ? _diameter : double.Parse(p_value_str);
            }
            set
            {
                SetValue(ref _diameter, value);
                // Called after SetValue on every write, so changing both diameter and thickness
                // raises two updates.
                OnSectionUpdate();
            }
        }
        /// <summary>
        /// 壁厚
        /// </summary>
        [SectionProperty(3, "壁厚")]
        public double Thinkness
        {
            get
            {
                // Only a null answer falls back to _thinkness; non-numeric text makes double.Parse
                // throw.
                var p_value_str = Calculator.ExpressionCaculate(_thinkness.ToString());
                return p_value_str == null ? _thinkness : double.Parse(p_value_str);
            }
            set
            {
                SetValue(ref _thinkness, value);
                OnSectionUpdate();
            }
        }

        #region "只读属性"

        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.SectionTubePile;
            }
        }


        #endregion

        #endregion
    }
}
