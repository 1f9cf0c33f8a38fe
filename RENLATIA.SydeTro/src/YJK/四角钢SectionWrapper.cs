/*
 * 四角钢SectionWrapper decodes a 四角钢 section record on top of 格构式组合SectionWrapper. It reads two steel
 * types as single bytes and three sizes as 32-bit integers, each at nStartPos plus its
 * widgetToDataDic offset and on every access. CreateTSection builds a new wrapper over the data
 * and position it is given.
 */
using System.Text;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 四角钢
    /// </summary>
    internal class 四角钢SectionWrapper : 格构式组合SectionWrapper
    {
        /// <summary>
        /// The constructor forwards to the base constructor and adds no state.
        /// </summary>
        public 四角钢SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }

        /// <summary>
        /// 钢板型号
        /// </summary>
        public int SteelType1 { get { return buffer[nStartPos + widgetToDataDic["SteelType1"].Origin]; } }

        /// <summary>
        /// 钢板型号
        /// </summary>
        public int SteelType2 { get { return buffer[nStartPos + widgetToDataDic["SteelType2"].Origin]; } }

        /// <summary>
        /// 钢板宽
        /// </summary>
        public int 钢板宽 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["钢板宽"].Origin, 0); } }

        /// <summary>
        /// 组合截面高
        /// </summary>
        public int 组合截面高 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["组合截面高"].Origin, 0); } }

        /// <summary>
        /// 钢板厚
        /// </summary>
        public int 钢板厚 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["钢板厚"].Origin, 0); } }

        /// <summary>
        /// 创建四角钢截面
        /// </summary>
        /// <param name="data">存储构件数据的内存块</param>
        /// <param name="nPos">开始构件的字节位置</param>
        /// <param name="version">软件版本对象</param>
        public 格构式组合SectionWrapper CreateTSection(byte[] data, int nPos, YJKVersion version) { return new 四角钢SectionWrapper(data, nPos, version); }

        /// <summary>
        /// 将数据转成字符串
        /// </summary>
        /// <returns>构件对象字符串</returns>
        public override string ToString()
        {
            // This dump prints only TypeString and the inherited text. SteelType1, SteelType2,
            // 钢板宽, 组合截面高 and 钢板厚 do not appear in it and must be read from their properties.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(TypeString);
            stringBuilder.AppendLine(base.ToString());
            // Because the inherited text is added with AppendLine, the result ends with a line
            // break after it.
            return stringBuilder.ToString();
        }
    }
}
