/*
 * 垂直ColumnLoadWrapper adds three double fields to ColumnLoadWrapper: 集中荷载, 距柱底高度 and 偏心. Each
 * field is read and written in place in the shared buffer at nStartPos plus its widgetToDataDic
 * offset. ToString prints them after the inherited text.
 */
using System.Text;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 垂直得ColumnLoadWrapper
    /// </summary>
    internal class 垂直ColumnLoadWrapper : ColumnLoadWrapper
    {
        /// <summary>
        /// 集中荷载
        /// /46
        /// </summary>
        public double 集中荷载
        {
            get { return ConvertHelper.ConvertToDouble(buffer, nStartPos + widgetToDataDic["集中荷载"].Origin, 0); }
            // The setter writes 8 bytes into this field's slot. The next two properties use the
            // same read-write pattern at their own offsets.
            set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["集中荷载"].Origin, 8); }
        }

        /// <summary>
        /// 距柱底高度
        /// /54
        /// </summary>
        public double 距柱底高度
        {
            get { return ConvertHelper.ConvertToDouble(buffer, nStartPos + widgetToDataDic["距柱底高度"].Origin, 0); }
            // The write targets only 距柱底高度's slot, leaving the neighbouring load values in the
            // buffer unchanged.
            set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["距柱底高度"].Origin, 8); }
        }

        /// <summary>
        /// 偏心
        /// /62
        /// </summary>
        public double 偏心
        {
            get { return ConvertHelper.ConvertToDouble(buffer, nStartPos + widgetToDataDic["偏心"].Origin, 0); }
            // The write targets only 偏心's 8-byte slot.
            set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["偏心"].Origin, 8); }
        }

        /// <summary>
        /// 将数据转成字符串
        /// </summary>
        /// <returns>构件对象字符串</returns>
        public override string ToString()
        {
            // Each value is read again from the buffer here, so the text shows any change made
            // through the setters.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(TypeString);
            stringBuilder.AppendLine(base.ToString());
            stringBuilder.AppendLine("集中荷载:" + 集中荷载.ToString());
            stringBuilder.AppendLine("距柱底高度:" + 距柱底高度.ToString());
            stringBuilder.AppendLine("偏心:" + 偏心.ToString());
            return stringBuilder.ToString();
        }
    }
}
