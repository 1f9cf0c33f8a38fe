/*
 * 均布BeamWallLoadWrapper adds one double field, 值q, to BeamWallLoadWrapper. It is read and written
 * in place in the shared buffer at nStartPos plus its widgetToDataDic offset.
 */
using System.Text;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 均布得BeamWallLoadWrapper
    /// </summary>
    internal class 均布BeamWallLoadWrapper : BeamWallLoadWrapper
    {
        /// <summary>
        /// 值q
        /// /44
        /// </summary>
        public double 值q
        {
            get { return ConvertHelper.ConvertToDouble(buffer, nStartPos + widgetToDataDic["值q"].Origin, 0); }
            // The setter writes 8 bytes into the slot the getter reads, so a later read of the
            // same buffer returns the written value.
            set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["值q"].Origin, 8); }
        }

        /// <summary>
        /// 将数据转成字符串
        /// </summary>
        /// <returns>构件对象字符串</returns>
        public override string ToString()
        {
            // The dump appends 值q after the inherited text, read from the buffer at call time.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(TypeString);
            stringBuilder.AppendLine(base.ToString());
            stringBuilder.AppendLine("值q:" + 值q.ToString());
            return stringBuilder.ToString();
        }
    }
}
