/*
 * Input for cap reinforcement: two double values, AGx and AGy, that XmlSerializer writes as XML
 * attributes. XmlSerializer builds the instance through the public parameterless constructor, and
 * as a [Serializable] BaseInput it also goes through runtime serialization.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;
using RENLATIA.SydeTro.Specialized;
using ProtectedDeleteAttribute = PvLogiciels.dotNetProtector.Runtime.ProtectedDelete;


namespace RENLATIA.SydeTro.Base.Rebar
{
    /// <summary>承台配筋输入参数</summary>
    [Serializable]
    public class STCapRInput : BaseInput
    {
        /// <summary>
        /// These private fields are part of the runtime-serialized state of this [Serializable]
        /// class, so renaming one changes stored data.
        /// </summary>
        private double _aGx;
        private double _aGy;
        
        [XmlAttribute] public double AGx { [ProtectedDelete] get { return default(double); } [ProtectedDelete] set {  } }
        [XmlAttribute] public double AGy { [ProtectedDelete] get { return default(double); } [ProtectedDelete] set {  } }

        /// <summary>构造函数</summary>
        [ProtectedDelete]
        public STCapRInput() { }
    }
}
