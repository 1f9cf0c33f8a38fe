/*
 * Input for continuous-beam reinforcement: seven double auto-properties. They give the top value,
 * the bottom value split into BBotLet, BBotCnt and BBotRit, the common and compact hoop values,
 * and the waist value, and XmlSerializer writes each as a child element. ApplyEnvelope is
 * internal, so only this assembly can call it. The class has no SerializableAttribute, so runtime
 * serialization of it, or of a [Serializable] object holding it in a field, throws.
 */
using System.Xml.Serialization;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;
using RENLATIA.SydeTro.Specialized;
using ProtectedDeleteAttribute = PvLogiciels.dotNetProtector.Runtime.ProtectedDelete;


namespace RENLATIA.SydeTro.Base.Rebar
{
    /// <summary>连续梁配筋输入参数</summary>
    public class STFBeamRInput : BaseInput
    {
        /// <summary>
        /// 梁顶部
        /// </summary>
        public double BTop { get; set; }

        /// <summary>
        /// 边跨底部
        /// </summary>
        public double BBotLet { get; set; }

        /// <summary>
        /// 中跨底部
        /// </summary>
        public double BBotCnt { get; set; }

        /// <summary>
        /// 边跨底部
        /// </summary>
        public double BBotRit { get; set; }

        /// <summary>
        /// 一般区域箍筋
        /// </summary>
        public double BHoopCommon { get; set; }

        /// <summary>
        /// 加密区箍筋
        /// </summary>
        public double BHoopCompact { get; set; }

        /// <summary>
        /// 腰筋
        /// </summary>
        public double BWaist { get; set; }

        /// <summary>构件掏空</summary>
        public override bool IsEmpty { [ProtectedDelete] get { return default(bool); } }

        /// <summary>一次执行多种情况取最大值</summary>
        [ProtectedDelete]
        internal void ApplyEnvelope() { }

        /// <summary>
        /// Overrides object.ToString, so string formatting and debugger views of this input use
        /// this text instead of the type name.
        /// </summary>
        [ProtectedDelete]
        public override string ToString() { return default(string); }

        /// <summary>构造函数</summary>
        [ProtectedDelete]
        public STFBeamRInput() { }
    }
}
