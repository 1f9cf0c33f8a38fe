/*
 * Common base for foundation beams that also act as footings through IFooting. It adds a
 * base-treatment value, footing parameters, an owner SID and a location point to STBeam. Derived
 * classes report Category.Strip unless they override it. Location is computed from the centerline
 * on every read rather than stored.
 */
namespace RENLATIA.SydeTro.Base
{
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    using XcGeometry;


    /// <summary>
    /// 条形局础梁/柱下条形基础/单柱双向组合条形基础/片筏基础
    /// </summary>
    public abstract class STFoundationBeamBase : STBeam, IFooting
    {
        private int _BPT;

        /// <summary>
        /// Stored as a plain SID string; nothing here resolves it to a component.
        /// </summary>
        private string _OwnerSID;

        private STFootingProperty _FPS;
        #region 属性

        /// <summary>
        /// 
        /// </summary>
        public override Category Category
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return Category.Strip;
            }
        }

        /// <summary>
        /// 基底处理
        /// </summary>
        public int BPT
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return _BPT;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _BPT = value;
            }
        }

        /// <summary>
        /// 独立单基础的参数
        /// </summary>
        public STFootingProperty FPS
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return _FPS;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _FPS = value;
            }
        }

        /// <summary>
        /// 所属构件SID
        /// </summary>
        public string OwnerSID
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return _OwnerSID;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _OwnerSID = value;
            }
        }

        /// <summary>
        /// 定位点
        /// </summary>
        public GePoint3d Location
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                // Computed on each read by taking Centerline at parameter 0.5; nothing is cached,
                // so the point follows any change to the centerline.
                return Centerline.GetPoint(0.5);
            }
        }
        #endregion 成员/属性/索引

        #region 构造和析构

        /// <summary>
        ///
        /// </summary>
        protected STFoundationBeamBase()
        {
        }

        #endregion
    }
}
