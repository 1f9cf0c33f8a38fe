using System;
using System.Xml.Serialization;

namespace CalveTia.Inf.Model
{
     /// <summary>
     /// Returned through out parameters, so it must stay serializable.
     /// </summary>
     [Serializable]
    public class MsgResult
    {
        /// <summary>
        /// The meaning of each code is set by the service, not here.
        /// </summary>
        public int Code { get; set; }
        /// <summary>
        /// 消息
        /// </summary>
        public string Msg { get; set; }
        /// <summary>
        /// 结果，"success" 为成功
        /// </summary>
        public string Result { get; set; }
        /// <summary>
        /// 消息，同 Msg
        /// </summary>
        [XmlIgnore]
        public string Message { get { return this.Msg; } set { this.Msg = value; } }
        /// <summary>
        /// 附加消息(如用户XML)
        /// </summary>
        public string Message2 { get; set; }
    }

}
