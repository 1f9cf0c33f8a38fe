/*
 * Extends SectionRegularPolygonCap with a second side length, a second height and X and Y offsets,
 * and is the shared base of the pentagon, hexagon and octagon caps. Each added getter evaluates
 * its stored value's text with Calculator.ExpressionCaculate and parses the result. It returns the
 * field itself when the result is null. Each setter calls SetValue by reference and then
 * OnSectionUpdate. The pentagon, hexagon and octagon caps do not override SectionType, so they
 * report SectionTRegularPolygonCap as this class does.
 */
using RENLATIA.SydeTro.Framework;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace RENLATIA.SydeTro.Section.Basics
{
    public class SectionTRegularPolygonCap : SectionRegularPolygonCap
    {
        #region 字段

        //边长
        private double _DLength2;

        //高度
        private double _CapHeight2;

        //X偏移
        private double _XOffset;

        //y偏移
        private double _YOffset;

        #endregion
        #region 公共属性

        /// <summary>
        /// 边长2
        /// </summary>
        [SectionProperty(4, "边长2")]
        public double DLength2
        {
            get
            {
                // For a side length of 1.2 the calculator receives "1.2"; any string it returns is
                // parsed, and only a null answer leaves 1.2 as the result.
                var p_value_str = Calculator.ExpressionCaculate(_DLength2.ToString());
                return p_value_str == null ? _DLength2 : double.Parse(p_value_str);
            }
            set
            {
                SetValue(ref _DLength2, value);
                // Raised after SetValue on every write, so each change of DLength2 produces a
                // section update.
                OnSectionUpdate();
            }
        }


        /// <summary>
        /// 高2
        /// </summary>
        [SectionProperty(6, "高2")]
        public double CapHeight2
        {
            get
            {
                var p_value_str = Calculator.ExpressionCaculate(_CapHeight2.ToString());
                return p_value_str == null ? _CapHeight2 : double.Parse(p_value_str);
            }
            set
            {
                SetValue(ref _CapHeight2, value);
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
                var p_value_str = Calculator.ExpressionCaculate(_XOffset.ToString());
                return p_value_str == null ? _XOffset : double.Parse(p_value_str);
            }
            set
            {
                SetValue(ref _XOffset, value);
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
                var p_value_str = Calculator.ExpressionCaculate(_YOffset.ToString());
                return p_value_str == null ? _YOffset : double.Parse(p_value_str);
            }
            set
            {
                SetValue(ref _YOffset, value);
                OnSectionUpdate();
            }
        }

        #region "只读属性"

        /// <summary>
        /// The cone variants derived from this class and its subclasses override this again with
        /// SectionTRegularPolygonConeCap.
        /// </summary>
        public override XcSectionType SectionType
        {
            get
            {
                return XcSectionType.SectionTRegularPolygonCap;
            }
        }


        #endregion

        #endregion
    }
}
