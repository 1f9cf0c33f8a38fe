using System;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.Revit.Model.Column
{
    /// <summary>
    /// Irregular column reinforcement; all bars, including the cross bars, sit in AllLongBar.
    /// </summary>
    public class XcStrangeRebarInfo : XcBaseRebarInfo
    {
        /// <summary>
        /// 所有的放在中心的配筋 含 cros
        /// 分类a0_0_0 type =1 区分Cros
        /// </summary>
        public string AllLongBar { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcStrangeRebarInfo()
        {
        }
    }
}
