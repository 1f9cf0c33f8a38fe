/*
 * 右均布BeamWallLoadWrapper adds two double fields, 值q and 参数X, to BeamWallLoadWrapper. Both can be
 * read and written in place in the shared buffer at nStartPos plus the field's offset from
 * widgetToDataDic.
 */
using System.Text;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 右均布得BeamWallLoadWrapper
    /// </summary>
    internal class 右均布BeamWallLoadWrapper : BeamWallLoadWrapper
    {
        /// <summary>
        /// 值q
        /// </summary>
        public double 值q
        {
            get { return ConvertHelper.ConvertToDouble(buffer, nStartPos + widgetToDataDic["值q"].Origin, 0); }
            // The setter writes 8 bytes of the converted value into the slot the getter reads.
            // Later reads of the same buffer, including ToString, therefore see the new value.
            set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["值q"].Origin, 8); }
        }

        /// <summary>
        /// 参数X 
        /// </summary>
        public double 参数X
        {
            get { return ConvertHelper.ConvertToDouble(buffer, nStartPos + widgetToDataDic["参数X"].Origin, 0); }
            // This setter uses the same 8-byte in-place write as 值q, at 参数X's own offset.
            set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["参数X"].Origin, 8); }
        }

        /// <summary>
        /// 将数据转成字符串
        /// </summary>
        /// <returns>构件对象字符串</returns>
        public override string ToString()
        {
            // The two load fields are appended after the inherited text, each read fresh from the
            // buffer.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(TypeString);
            stringBuilder.AppendLine(base.ToString());
            stringBuilder.AppendLine("值q:" + 值q.ToString());
            stringBuilder.AppendLine("参数X:" + 参数X.ToString());
            return stringBuilder.ToString();
        }
    }
}
