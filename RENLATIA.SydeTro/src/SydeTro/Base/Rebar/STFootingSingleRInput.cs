/*
 * Input for a single footing holding two double values, AGx and AGy, that XmlSerializer writes as
 * XML attributes. Each value carries a FormDoc label with the ElementPropertyRebar key and true as
 * the third argument. The class is sealed and [Serializable], and its public parameterless
 * constructor lets XmlSerializer build it.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;
using RENLATIA.SydeTro.Specialized;
using ProtectedDeleteAttribute = PvLogiciels.dotNetProtector.Runtime.ProtectedDelete;


namespace RENLATIA.SydeTro.Base.Rebar
{
    /// <summary>
    /// 伸缩锚人工输入通用参数
    /// </summary>
    [System.Serializable]
    public sealed class STFootingSingleRInput : BaseInput
    {
        /// <summary>
        /// Stored by runtime serialization together with _aGy, since the class is [Serializable].
        /// </summary>
        private double _aGx;
        private double _aGy;

        /// <summary>
        /// X向受力筋锚固长度伸缩距离
        /// </summary>
        [XmlAttribute]
        [FormDoc("X向受力筋", ST.ModelData.ElementPropertyRebar, true)]
        public double AGx { [ProtectedDelete] get { return default(double); } [ProtectedDelete] set {  } }

        /// <summary>
        /// Y向受力筋锚固长度伸缩距离
        /// </summary>
        [XmlAttribute]
        [FormDoc("Y向动态数字间隔", ST.ModelData.ElementPropertyRebar, true)]
        public double AGy { [ProtectedDelete] get { return default(double); } [ProtectedDelete] set {  } }

        /// <summary>
        /// 构造函数
        /// </summary>
        [ProtectedDelete]
        public STFootingSingleRInput() { }
    }
}
