using System;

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
    }

}
