/*
 * A text note on a detail: a string value and a location point. The constructor sets Location to a
 * fresh point, so it starts non-null at the origin.
 */
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.Model
{
    /// <summary>
    /// 图纸详图文字
    /// </summary>
    public class XcDetailText
    {
        /// <summary>
        /// 文字坐标
        /// </summary>
        public XcDetailLinePoint Location { get; set; }
        /// <summary>
        /// 文字值
        /// </summary>
        public string Value { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcDetailText()
        {
            Location = new XcDetailLinePoint();
        }
    }
}
