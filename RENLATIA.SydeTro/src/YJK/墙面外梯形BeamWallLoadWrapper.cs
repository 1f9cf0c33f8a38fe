/*
 * 墙面外梯形BeamWallLoadWrapper adds four double fields to BeamWallLoadWrapper: 值q, 值q1, 参数X and 参数X1.
 * Each field is read and written in place in the shared buffer at nStartPos plus its
 * widgetToDataDic offset. ToString prints all four after the inherited text.
 */
using System.Text;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 墙面外梯形得BeamWallLoadWrapper
    /// </summary>
    internal class 墙面外梯形BeamWallLoadWrapper : BeamWallLoadWrapper
    {
        /// <summary>
        /// 值q
        /// /44
        /// </summary>
        public double 值q
        {
            get { return ConvertHelper.ConvertToDouble(buffer, nStartPos + widgetToDataDic["值q"].Origin, 0); }
            // The setter writes 8 bytes into the slot the getter reads. The other three properties
            // repeat this pattern at their own offsets.
            set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["值q"].Origin, 8); }
        }

        /// <summary>
        /// 值q1
        /// /52
        /// </summary>
        public double 值q1
        {
            get { return ConvertHelper.ConvertToDouble(buffer, nStartPos + widgetToDataDic["值q1"].Origin, 0); }
            // 值q1 has a slot apart from 值q, so writing one leaves the other unchanged.
            set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["值q1"].Origin, 8); }
        }

        /// <summary>
        /// 参数X
        /// /60
        /// </summary>
        public double 参数X
        {
            get { return ConvertHelper.ConvertToDouble(buffer, nStartPos + widgetToDataDic["参数X"].Origin, 0); }
            // Writing 参数X changes only its own 8-byte slot.
            set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["参数X"].Origin, 8); }
        }

        /// <summary>
        /// 参数X1
        /// /68
        /// </summary>
        public double 参数X1
        {
            get { return ConvertHelper.ConvertToDouble(buffer, nStartPos + widgetToDataDic["参数X1"].Origin, 0); }
            // 参数X1 has its own slot apart from 参数X.
            set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["参数X1"].Origin, 8); }
        }

        /// <summary>
        /// 将数据转成字符串
        /// </summary>
        /// <returns>构件对象字符串</returns>
        public override string ToString()
        {
            // The dump prints the two values followed by the two parameters, each read from the
            // buffer at call time.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(TypeString);
            stringBuilder.AppendLine(base.ToString());
            stringBuilder.AppendLine("值q:" + 值q.ToString());
            stringBuilder.AppendLine("值q1:" + 值q1.ToString());
            stringBuilder.AppendLine("参数X:" + 参数X.ToString());
            stringBuilder.AppendLine("参数X1:" + 参数X1.ToString());
            return stringBuilder.ToString();
        }
    }
}
