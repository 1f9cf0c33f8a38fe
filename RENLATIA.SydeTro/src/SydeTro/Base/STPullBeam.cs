/*
 * A sealed tie beam that adds two load values to STFoundationBeam. It keeps all rebar and geometry
 * behaviour of its base and cannot be subclassed further.
 */
namespace RENLATIA.SydeTro.Base
{
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    /// <summary>
    /// 拉梁
    /// </summary>
    public sealed class STPullBeam : STFoundationBeam
    {
        /// <summary>
        /// Backing field for DeadLoad; stored as given, with no unit conversion or range check.
        /// </summary>
        private double _DeadLoad;

        /// <summary>
        /// Backing field for LiveLoad; stored as given and independent of DeadLoad.
        /// </summary>
        private double _LiveLoad;

        #region 属性


        /// <summary>
        /// 道路敞篷荷载标准值（空面）
        /// </summary>
        public double DeadLoad
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return _DeadLoad;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _DeadLoad = value;
            }
        }

        /// <summary>
        /// 道路通行荷载标准值（活荷载）
        /// </summary>
        public double LiveLoad
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return _LiveLoad;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _LiveLoad = value;
            }
        }
        #endregion 属性

        /// <summary>
        ///
        /// </summary>
        public STPullBeam()
        {
        }

    }
}
