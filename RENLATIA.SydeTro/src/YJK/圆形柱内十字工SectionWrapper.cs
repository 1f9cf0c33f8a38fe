/*
 * 圆形柱内十字工SectionWrapper maps a 圆形柱内十字工 section onto buffer fields. The fields are the circle's 直径
 * plus the web thickness, flange thickness, total height and width of the 纵向 and 横向 I-shapes.
 * Every property reads and writes a 4-byte integer in place at nStartPos plus its widgetToDataDic
 * offset. SectionBase turns these values into a SectionCorssInCircle after resolving a steel grade
 * through ConvertHelper.GetSteel. When no grade matches, it throws MyException instead of
 * returning a section.
 */
using System.Collections.Generic;
using System.Text;

using XC4IO = RENLATIA.Common.模型转换.XC4IO;
using XC4DB = RENLATIA.Common.模型转换.XC4Database;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Material;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 圆形柱内十字工
    /// </summary>
    internal class 圆形柱内十字工SectionWrapper : SectionWrapper
    {
        /// <summary>
        /// 直径
        /// /44
        /// </summary>
        public int 直径 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["直径"].Origin, 0); } set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["直径"].Origin, 4); } }

        /// <summary>
        /// 纵向工形腹板厚度
        /// /48
        /// </summary>
        public int 纵向工形腹板厚度 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["纵向工形腹板厚度"].Origin, 0); } set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["纵向工形腹板厚度"].Origin, 4); } }

        /// <summary>
        /// 纵向工形翼缘厚度
        /// /52
        /// </summary>
        public int 纵向工形翼缘厚度 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["纵向工形翼缘厚度"].Origin, 0); } set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["纵向工形翼缘厚度"].Origin, 4); } }

        /// <summary>
        /// 纵向工形截面总高,与直径一致
        /// /56
        /// </summary>
        public int 纵向工形截面总高 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["纵向工形截面总高"].Origin, 0); } set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["纵向工形截面总高"].Origin, 4); } }

        /// <summary>
        /// 纵向工形翼缘宽度,与直径一致
        /// /60
        /// </summary>
        public int 纵向工形翼缘宽度 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["纵向工形翼缘宽度"].Origin, 0); } set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["纵向工形翼缘宽度"].Origin, 4); } }

        /// <summary>
        /// 横向工形腹板厚度
        /// /64 /横向工形腹板厚度
        /// /120
        /// </summary>
        public int 横向工形腹板厚度 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["横向工形腹板厚度"].Origin, 0); } set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["横向工形腹板厚度"].Origin, 4); } }

        /// <summary>
        /// 横向工形翼缘厚度
        /// /68 /横向工形翼缘厚度
        /// /124
        /// </summary>
        public int 横向工形翼缘厚度 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["横向工形翼缘厚度"].Origin, 0); } set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["横向工形翼缘厚度"].Origin, 4); } }

        /// <summary>
        /// 横向工形截面总高,与直径一致
        /// /72 /横向工形截面总高
        /// /128
        /// </summary>
        public int 横向工形截面总高 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["横向工形截面总高"].Origin, 0); } set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["横向工形截面总高"].Origin, 4); } }

        /// <summary>
        /// 横向工形截面宽度,与直径一致
        /// /76 /横向工形截面宽度
        /// /132
        /// </summary>
        public int 横向工形截面宽度 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["横向工形截面宽度"].Origin, 0); } set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["横向工形截面宽度"].Origin, 4); } }

        #region 获得相应类型的截面
        /// <summary>
        /// The section is rebuilt on every access, so each read repeats the steel lookup and can
        /// throw.
        /// </summary>
        protected override SectionBase SectionBase { get { return GetSectionBase(header.Positions); } }
        /// <summary>
        /// GetSectionBase first resolves the steel from the 纵向 dimensions, then copies all nine
        /// sizes into the section object. A lookup failure stops it before any section exists.
        /// </summary>
        private SectionBase GetSectionBase(List<float> positions)
        {
            // The lookup receives the 纵向 web thickness, flange thickness and the web height
            // between the flanges. For example, a total height of 400 with 20-thick flanges gives
            // 400 − 2 × 20 = 360. The 横向 values take no part in choosing the grade.
            var steel = ConvertHelper.GetSteel(材料分类.slChinese, XC4IO.柱内十字工, XC4DB.纵向钢材, 纵向工形腹板厚度, 纵向工形翼缘厚度, 纵向工形截面总高 - 2 * 纵向工形翼缘厚度);
            // A null result means no steel matched these dimensions, and the method throws instead
            // of building a section without a material.
            if (null == steel)
            {
                // The exception ends the SectionBase read, so callers get either a complete
                // section with a material name or the exception.
                throw new MyException("钢材类型不匹配");
            }

            // The same longitudinal steel serves both I-shapes.
            return new SectionCorssInCircle { _Width = 直径, U = 纵向工形腹板厚度, T = 纵向工形翼缘厚度, D = 纵向工形截面总高, F = 纵向工形翼缘宽度, U1 = 横向工形腹板厚度, T1 = 横向工形翼缘厚度, D1 = 横向工形截面总高, F1 = 横向工形截面宽度, Material = steel.Name };
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data">存储构件数据的内存块</param>
        /// <param name="nStartPos">构件在数据集中的起始位置</param>
        /// <param name="version">软件版本对象</param>
        public 圆形柱内十字工SectionWrapper(byte[] data, int nStartPos, YJKVersion version)
            : base(data, nStartPos, version)
        {
        }

        /// <summary>
        /// 将数据转成字符串
        /// </summary>
        /// <returns>构件对象字符串</returns>
        public override string ToString()
        {
            // The dump lists TypeString, the inherited text and then all nine sizes. It does not
            // call SectionBase, so it works even when the steel lookup would fail.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(TypeString);
            stringBuilder.AppendLine(base.ToString());
            stringBuilder.AppendLine("------宽度信息------");
            // The diameter is printed first, followed by the four 纵向 values and then the four 横向
            // values, in property declaration order.
            stringBuilder.AppendLine("直径:" + 直径.ToString());
            stringBuilder.AppendLine("纵向工形腹板厚度:" + 纵向工形腹板厚度.ToString());
            stringBuilder.AppendLine("纵向工形翼缘厚度:" + 纵向工形翼缘厚度.ToString());
            stringBuilder.AppendLine("纵向工形截面总高:" + 纵向工形截面总高.ToString());
            stringBuilder.AppendLine("纵向工形翼缘宽度:" + 纵向工形翼缘宽度.ToString());
            stringBuilder.AppendLine("横向工形腹板厚度:" + 横向工形腹板厚度.ToString());
            stringBuilder.AppendLine("横向工形翼缘厚度:" + 横向工形翼缘厚度.ToString());
            stringBuilder.AppendLine("横向工形截面总高:" + 横向工形截面总高.ToString());
            stringBuilder.AppendLine("横向工形截面宽度:" + 横向工形截面宽度.ToString());
            // The result ends with the line break after 横向工形截面宽度.
            return stringBuilder.ToString();
        }
    }
}
