/*
 * Result of the standard calculation for an equilateral-triangle cap: one longitudinal result for
 * the side bars (WaistSideOlong) and one hoop result (DirstrHoop). Each is tagged with a FormDoc
 * label and the ST.ModelData converter key that matches its type. Like the other cap outputs, it
 * overrides IsEmpty, CopyFrom and GetHoopSpace from BaseOutput. CopyFrom is typed on the
 * BaseOutput base, so callers may pass any output type.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;
using ProtectedDeleteAttribute = PvLogiciels.dotNetProtector.Runtime.ProtectedDelete;


namespace RENLATIA.SydeTro.Base.Rebar
{
    /// <summary>
    /// 正三角形承台标准计算配筋返回结果数据
    /// </summary>
    [Serializable]
    public sealed class STCapROutputEquilateralTriangle : BaseOutput
    {
        /// <summary>
        /// Under [Serializable] these private fields make up the runtime-serialized state, so
        /// OLongitudinal and OHoop must be serializable as well.
        /// </summary>
        private OLongitudinal _waistSideOlong;
        private OHoop _distrHoop;

        /// <summary>
        /// 侧纵筋
        /// </summary>
        [FormDoc("侧纵筋", ST.ModelData.ConvertOutlongitudinal)]
        public OLongitudinal WaistSideOlong { [ProtectedDelete] get { return default(OLongitudinal); } [ProtectedDelete] set {  } }

        /// <summary>
        /// Ｄ形箍筋
        /// </summary>
        [FormDoc("Ｄ形箍筋", ST.ModelData.ConvertOutlinehoop)]
        public OHoop DirstrHoop { [ProtectedDelete] get { return default(OHoop); } [ProtectedDelete] set {  } }

        /// <summary>
        /// 构件掏空
        /// </summary>
        public override bool IsEmpty { [ProtectedDelete] get { return default(bool); } }

        /// <summary>
        /// 复制自
        /// </summary>
        /// <param name="obj"></param>
        [ProtectedDelete]
        public override void CopyFrom(BaseOutput obj) { }

        /// <summary>
        /// 获取箍筋间距
        /// </summary>
        [ProtectedDelete]
        public override void GetHoopSpace(out int spaceCompact, out int space) { spaceCompact = default(int); space = default(int); }

        /// <summary>
        /// 构造函数
        /// </summary>
        [ProtectedDelete]
        public STCapROutputEquilateralTriangle() { }
    }
}
