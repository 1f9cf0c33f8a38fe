using System;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.Model
{
    public class XcProgramlog
    {
        public int Id { get; set; }
        public string ElemId { get; set; }
        public string CreateDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Not stored: each read gives the current time in this format.
                return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        public string LogText { get; set; }
        /// <summary>
        /// 分类模块： 钢筋布置， 钢筋图元信息，批量修改
        /// </summary>
        public string Category { get; set; }
        public string State { get; set; }
    }
}
