/*
 * 圆形柱内工字型钢SectionWrapper maps a 圆形柱内工字型钢 section onto five 4-byte integer fields: the circle's
 * 圆形直径 and the I-shape's web thickness, height, flange width and flange thickness. Each field can
 * be read and written in place at nStartPos plus its widgetToDataDic offset. SectionBase looks up
 * a steel grade and builds a SectionHInCircle from these values. When no grade matches, it throws
 * MyException.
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
    /// 圆形柱内工字型钢
    /// </summary>
    internal class 圆形柱内工字型钢SectionWrapper : SectionWrapper
    {
        /// <summary>
        /// 圆形直径
        /// /44
        /// </summary>
        public int 圆形直径 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["圆形直径"].Origin, 0); } set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["圆形直径"].Origin, 4); } }

        /// <summary>
        /// 腹板厚度
        /// /48
        /// </summary>
        public int 腹板厚度 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["腹板厚度"].Origin, 0); } set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["腹板厚度"].Origin, 4); } }

        /// <summary>
        /// 高度
        /// /52
        /// </summary>
        public int 高度 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["高度"].Origin, 0); } set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["高度"].Origin, 4); } }

        /// <summary>
        /// 翼缘宽度
        /// /56
        /// </summary>
        public int 翼缘宽度 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["翼缘宽度"].Origin, 0); } set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["翼缘宽度"].Origin, 4); } }

        /// <summary>
        /// 翼缘厚度
        /// /60
        /// </summary>
        public int 翼缘厚度 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["翼缘厚度"].Origin, 0); } set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["翼缘厚度"].Origin, 4); } }

        #region 获得相应类型的截面
        /// <summary>
        /// The section is rebuilt on every access, so each read repeats the steel lookup and can
        /// throw.
        /// </summary>
        protected override SectionBase SectionBase { get { return GetSectionBase(header.Positions); } }
        /// <summary>
        /// GetSectionBase resolves the steel first and only then creates the section, so a failed
        /// lookup leaves nothing half-built.
        /// </summary>
        private SectionBase GetSectionBase(List<float> positions)
        {
            // The third lookup argument is the web height between the flanges. For example, a
            // height of 300 with 12-thick flanges gives 300 − 2 × 12 = 276.
            var steel = ConvertHelper.GetSteel(材料分类.slChinese, XC4IO.柱内工字型钢, XC4DB.钢材, 腹板厚度, 翼缘厚度, 高度 - 2 * 翼缘厚度);
            // A null result means no steel matched these dimensions, and the method throws instead
            // of returning a section without a material.
            if (null == steel)
            {
                throw new MyException("钢材类型不匹配");
            }

            // Only the top flange fields, TopBf and TopTf, are filled from the single stored
            // flange width and thickness.
            return new SectionHInCircle { Diamter = 圆形直径, HHeight = 高度, Tw = 腹板厚度, TopBf = 翼缘宽度, TopTf = 翼缘厚度, Material = steel.Name };
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data">存储构件数据的内存块</param>
        /// <param name="nStartPos">构件在数据集中的起始位置</param>
        /// <param name="version">软件版本对象</param>
        public 圆形柱内工字型钢SectionWrapper(byte[] data, int nStartPos, YJKVersion version)
            : base(data, nStartPos, version)
        {
        }

        /// <summary>
        /// 将数据转成字符串
        /// </summary>
        /// <returns>构件对象字符串</returns>
        public override string ToString()
        {
            // The dump prints the stored integers without calling SectionBase, so it works even
            // when the steel lookup would fail.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(TypeString);
            stringBuilder.AppendLine(base.ToString());
            // 圆形直径 is printed under the label 截面直径.
            stringBuilder.AppendLine("截面直径:" + 圆形直径.ToString());
            stringBuilder.AppendLine("腹板厚度:" + 腹板厚度.ToString());
            stringBuilder.AppendLine("高度:" + 高度.ToString());
            stringBuilder.AppendLine("翼缘宽度:" + 翼缘宽度.ToString());
            stringBuilder.AppendLine("翼缘厚度:" + 翼缘厚度.ToString());
            return stringBuilder.ToString();
        }
    }
}
