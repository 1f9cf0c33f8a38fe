using System.Text;

using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 圆管
    /// </summary>
    internal class 圆管SectionWrapper : SectionWrapper
    {
        /// <summary>
        /// 内径
        /// /48
        /// 24/4
        /// </summary>
        public int 内径 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["内径"].Origin, 0); } set { byte[] data = ConvertHelper.ConvertToByteArray(value); buffer.CopyFrom(data, 0, nStartPos + widgetToDataDic["内径"].Origin, data.Length); } }

        /// <summary>
        /// 外径
        /// /52
        /// 26/4
        /// </summary>
        public int 外径 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["外径"].Origin, 0); } set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["外径"].Origin, 4); } }

        #region 获得相应类型的截面
        /// <summary>
        /// The wall thickness is half the difference of the diameters. For example, 200 and 180
        /// give 10.
        /// </summary>
        protected override SectionBase SectionBase { get { return new SectionRing { Bwidth = 外径, Tf = (外径 - 内径) / 2.0 }; } }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data">存储构件数据的内存块</param>
        /// <param name="nStartPos">构件在数据集中的起始位置</param>
        /// <param name="version">软件版本对象</param>
        public 圆管SectionWrapper(byte[] data, int nStartPos, YJKVersion version)
            : base(data, nStartPos, version)
        {
        }

        /// <summary>
        /// 将数据转成字符串
        /// </summary>
        /// <returns>构件对象字符串</returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(TypeString);
            stringBuilder.AppendLine(base.ToString());
            // Both diameters are 4-byte integers at their mapped offsets. The 内径 setter writes the
            // length of the converted array, while the 外径 setter always writes 4 bytes.
            stringBuilder.AppendLine("内径:" + 内径.ToString());
            stringBuilder.AppendLine("外径:" + 外径.ToString());
            return stringBuilder.ToString();
        }
    }
}
