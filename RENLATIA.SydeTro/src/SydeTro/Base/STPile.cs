/*
 * Adds a pile length and a top elevation to STFooting. Both are plain stored values, with no
 * checks and no derived geometry.
 */
namespace RENLATIA.SydeTro.Base
{
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    /// <summary>
    /// 桩
    /// </summary>
    public class STPile : STFooting
    {
        /// <summary>
        /// Backing field for PileLength; any value, zero or negative included, is stored as given.
        /// </summary>
        private double _PileLength;

        /// <summary>
        /// Backing field for TopElevation; stored as given, with no link to PileLength.
        /// </summary>
        private double _TopElevation;
        #region 成员

        /// <summary>
        /// 桩长
        /// </summary>
        public double PileLength
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return _PileLength;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _PileLength = value;
            }
        }

        /// <summary>
        /// 顶标高
        /// </summary>
        public double TopElevation
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return _TopElevation;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _TopElevation = value;
            }
        }
        #endregion 成员/属性/索引

        #region 构造和析构

        /// <summary>
        ///
        /// </summary>
        public STPile()
        {
        }

        #endregion
    }
}
