using System;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.Model
{
    public class XcProgramlog
    {
        public int Id { get; set; }
        public string ElemId { get; set; }
        private string createDate;
        public string CreateDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A log read back from the database keeps its stored date; a new one gives the
                // current time in this format.
                return createDate ?? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            set { createDate = value; }
        }
        public string LogText { get; set; }
        /// <summary>
        /// 分类模块： 钢筋布置， 钢筋图元信息，批量修改
        /// </summary>
        public string Category { get; set; }
        public string State { get; set; }
    }
}
