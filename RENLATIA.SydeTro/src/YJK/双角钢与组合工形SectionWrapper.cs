/*
 * 双角钢与组合工形SectionWrapper exposes the fields of one 双角钢与组合工形 section record as read-only properties
 * over the shared byte buffer inherited from 实腹组合SectionWrapper. Each getter adds the field's
 * offset from widgetToDataDic to nStartPos and decodes the value at that point on every read.
 * Nothing is cached, so a property always shows the buffer's current bytes. SteelType1 is read as
 * a single byte. The dimensions are decoded as 32-bit integers. ToString prints the type string,
 * the inherited text and then this section's own fields.
 */
using System.Linq;
using System.Text;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 双角钢与组合工形
    /// </summary> 
    internal class 双角钢与组合工形SectionWrapper : 实腹组合SectionWrapper
    {
        /// <summary>
        /// 钢板型号
        /// /48
        /// </summary>
        public int SteelType1 { get { return buffer[nStartPos + widgetToDataDic["SteelType1"].Origin]; } }

        /// <summary>
        /// 截面总宽，整数，单位：mm
        /// /52
        /// </summary>
        public int Width { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["Width"].Origin, 0); } }

        /// <summary>
        /// 截面总高，整数，单位：mm
        /// /56
        /// </summary>
        public int Height { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["Height"].Origin, 0); } }

        /// <summary>
        /// 钢板宽
        /// /44
        /// </summary>
        public int 钢板宽 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["钢板宽"].Origin, 0); } }

        /// <summary>
        /// 截面高
        /// /60
        /// </summary>
        public int 截面高 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["截面高"].Origin, 0); } }

        /// <summary>
        /// 钢板厚
        /// /64
        /// </summary>
        public int 钢板厚 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["钢板厚"].Origin, 0); } }

        /// <summary>
        /// 截面翼缘厚
        /// /72
        /// </summary>
        public int 截面翼缘厚 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["截面翼缘厚"].Origin, 0); } }

        /// <summary>
        /// 工形腹板厚
        /// /76
        /// </summary>
        public int 工形腹板厚 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["工形腹板厚"].Origin, 0); } }

        /// <summary>
        /// 工形翼缘厚
        /// /80
        /// </summary>
        public int 工形翼缘厚 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["工形翼缘厚"].Origin, 0); } }

        /// <summary>
        /// 将数据转成字符串
        /// </summary>
        /// <returns>构件对象字符串</returns>
        public override string ToString()
        {
            // The text is built top-down so the inherited header fields come before this section's
            // dimensions. Every property used here reads the buffer again, so the output shows the
            // bytes as they are when ToString runs.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(TypeString);
            stringBuilder.AppendLine(base.ToString());
            // This header line separates the inherited text from the size fields, which follow in
            // property declaration order.
            stringBuilder.AppendLine("------宽度信息------");
            stringBuilder.AppendLine("截面总宽:" + Width.ToString());
            stringBuilder.AppendLine("截面总高:" + Height.ToString());
            stringBuilder.AppendLine("钢板宽:" + 钢板宽.ToString());
            stringBuilder.AppendLine("截面高:" + 截面高.ToString());
            stringBuilder.AppendLine("钢板厚:" + 钢板厚.ToString());
            stringBuilder.AppendLine("截面翼缘厚:" + 截面翼缘厚.ToString());
            stringBuilder.AppendLine("工形腹板厚:" + 工形腹板厚.ToString());
            stringBuilder.AppendLine("工形翼缘厚:" + 工形翼缘厚.ToString());
            // Append, unlike AppendLine, ends no line, so the steel type text follows this header
            // on the same output line.
            stringBuilder.Append("钢板信息------");
            stringBuilder.AppendLine("钢板型号:" + SteelType1.ToString());

            // The result ends with the line break added after the steel type.
            return stringBuilder.ToString();
        }
    }
}
