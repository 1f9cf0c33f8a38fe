/*
 * A strip foundation under columns that adds only an X offset to STFoundationBeam and inherits all
 * rebar and geometry behaviour unchanged.
 */
namespace RENLATIA.SydeTro.Base
{
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    /// <summary>
    /// 柱下条形基础
    /// </summary>
    public class STFoundationColumn : STFoundationBeam
    {
        /// <summary>
        /// Starts at 0 and is stored as given.
        /// </summary>
        private double _OffsetX;

        #region 成员

        /// <summary>
        /// X偏移
        /// </summary>
        public double OffsetX
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return _OffsetX;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _OffsetX = value;
            }
        }
        #endregion 成员/属性/索引

        /// <summary>
        ///
        /// </summary>
        public STFoundationColumn()
        {
        }
    }
}
