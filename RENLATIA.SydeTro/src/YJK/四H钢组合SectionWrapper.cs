/*
 * 四H钢组合SectionWrapper decodes a 四H钢组合 section record on top of 格构式组合SectionWrapper. Its getters
 * decode the buffer on every access, at nStartPos plus the named field's offset from
 * widgetToDataDic. Most dimensions are 32-bit integers. The two overall sizes, 组合截面高 and 组合截面宽,
 * are doubles. CreateTSection builds a fresh wrapper over whatever data and position it is given,
 * apart from the instance it is called on. ToString prints the inherited text followed by every
 * field of this class.
 */
using System.Text;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 四H钢组合
    /// </summary>
    internal class 四H钢组合SectionWrapper : 格构式组合SectionWrapper
    {
        /// <summary>
        /// The constructor only forwards to the base constructor and keeps no state of its own.
        /// Every property therefore depends on the buffer and nStartPos that the base stores.
        /// </summary>
        public 四H钢组合SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }

        /// <summary>
        /// 支柱数
        /// /52
        /// </summary>
        public int 支柱数 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["支柱数"].Origin, 0); } }

        /// <summary>
        /// 支管1截面宽
        /// /56
        /// </summary>
        public int 支管1截面宽 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["支管1截面宽"].Origin, 0); } }

        /// <summary>
        /// 48
        /// </summary>
        public int 截面分类 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["截面分类"].Origin, 0); } }

        /// <summary>
        /// 支管1截面高
        /// /60
        /// </summary>
        public int 支管1截面高 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["支管1截面高"].Origin, 0); } }

        /// <summary>
        /// 支管2截面宽
        /// /64
        /// </summary>
        public int 支管2截面宽 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["支管2截面宽"].Origin, 0); } }

        /// <summary>
        /// 支管2截面高
        /// /68
        /// </summary>
        public int 支管2截面高 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["支管2截面高"].Origin, 0); } }

        /// <summary>
        /// 支管1腹板厚
        /// /72
        /// </summary>
        public int 支管1腹板厚 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["支管1腹板厚"].Origin, 0); } }

        /// <summary>
        /// 支管1翼缘厚
        /// /76
        /// </summary>
        public int 支管1翼缘厚 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["支管1翼缘厚"].Origin, 0); } }

        /// <summary>
        /// 支管2腹板厚
        /// /80
        /// </summary>
        public int 支管2腹板厚 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["支管2腹板厚"].Origin, 0); } }

        /// <summary>
        /// 支管2翼缘厚
        /// /84
        /// </summary>
        public int 支管2翼缘厚 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["支管2翼缘厚"].Origin, 0); } }

        /// <summary>
        /// 组合截面高
        /// /88
        /// </summary>
        public double 组合截面高 { get { return ConvertHelper.ConvertToDouble(buffer, nStartPos + widgetToDataDic["组合截面高"].Origin, 0); } }

        /// <summary>
        /// 组合截面宽
        /// /96
        /// </summary>
        public double 组合截面宽 { get { return ConvertHelper.ConvertToDouble(buffer, nStartPos + widgetToDataDic["组合截面宽"].Origin, 0); } }

        /// <summary>
        /// +104
        /// </summary>
        public int U3 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["U3"].Origin, 0); } }

        /// <summary>
        /// 创建四H钢组合截面
        /// </summary>
        /// <param name="data">存储构件数据的内存块</param>
        /// <param name="nPos">开始构件的字节位置</param>
        /// <param name="version">软件版本对象</param>
        public 格构式组合SectionWrapper CreateTSection(byte[] data, int nPos, YJKVersion version) { return new 四H钢组合SectionWrapper(data, nPos, version); }

        /// <summary>
        /// 将数据转成字符串
        /// </summary>
        /// <returns>构件对象字符串</returns>
        public override string ToString()
        {
            // The dump lists TypeString and the inherited text, then this class's fields in
            // property declaration order.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(TypeString);
            stringBuilder.AppendLine(base.ToString());
            stringBuilder.AppendLine("支柱数:" + 支柱数.ToString());
            stringBuilder.AppendLine("支管1截面宽:" + 支管1截面宽.ToString());
            // 截面分类 is printed third, between 支管1截面宽 and 支管1截面高, following where the property is
            // declared.
            stringBuilder.AppendLine("截面分类:" + 截面分类.ToString());
            stringBuilder.AppendLine("支管1截面高:" + 支管1截面高.ToString());
            stringBuilder.AppendLine("支管2截面宽:" + 支管2截面宽.ToString());
            stringBuilder.AppendLine("支管2截面高:" + 支管2截面高.ToString());
            // The web and flange thickness lines for 支管1 and 支管2 come from separate buffer
            // offsets. Equal text here does not mean the two values share storage.
            stringBuilder.AppendLine("支管1腹板厚:" + 支管1腹板厚.ToString());
            stringBuilder.AppendLine("支管1翼缘厚:" + 支管1翼缘厚.ToString());
            stringBuilder.AppendLine("支管2腹板厚:" + 支管2腹板厚.ToString());
            stringBuilder.AppendLine("支管2翼缘厚:" + 支管2翼缘厚.ToString());
            // 组合截面高 and 组合截面宽 are doubles, so their text may show a fractional part, unlike the
            // integer fields above.
            stringBuilder.AppendLine("组合截面高:" + 组合截面高.ToString());
            stringBuilder.AppendLine("组合截面宽:" + 组合截面宽.ToString());
            // U3 is printed as a raw integer with no interpretation.
            stringBuilder.AppendLine("U3:" + U3.ToString());
            // The result ends with the line break after U3.
            return stringBuilder.ToString();
        }
    }
}
