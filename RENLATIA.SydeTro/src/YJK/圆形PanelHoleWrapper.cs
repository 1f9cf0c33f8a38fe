/*
 * 圆形PanelHoleWrapper describes a circular slab opening. Its 直径 is read with BitConverter at
 * nStartPos plus its widgetToDataDic offset, and it is written back with as many bytes as the
 * converter returns. SectionBase turns that diameter into a new SectionCircle on each read.
 */
using System;
using System.Text;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 圆形楼板洞口
    /// </summary>
    internal class 圆形PanelHoleWrapper : PanelHoleSectionWrapper
    {
        /// <summary>
        /// 直径
        /// /48
        /// 24/4
        /// </summary>
        public int 直径 { get { return BitConverter.ToInt32(buffer, nStartPos + widgetToDataDic["直径"].Origin); } set { byte[] data = ConvertHelper.ConvertToByteArray(value); buffer.CopyFrom(data, 0, nStartPos + widgetToDataDic["直径"].Origin, data.Length); } }

        /// <summary>
        /// The hole outline is a circle of the record's diameter.
        /// </summary>
        protected override SectionBase SectionBase { get { return new SectionCircle { Diamter = 直径 }; } }

        /// <summary>
        /// 将数据转成字符串
        /// </summary>
        /// <returns>构件对象字符串</returns>
        public override string ToString()
        {
            // The dump adds the diameter after the inherited text, read again from the buffer at
            // call time.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(TypeString);
            stringBuilder.AppendLine(base.ToString());
            stringBuilder.AppendLine("圆形直径:" + 直径.ToString());
            return stringBuilder.ToString();
        }
    }
}
