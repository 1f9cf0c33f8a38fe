/*
 * 圆形柱内圆钢管SectionWrapper maps a 圆形柱内圆钢管 section onto three 4-byte integer fields: 截面直径, 钢管外径 and
 * 钢管内径. Each field can be read and written in place at nStartPos plus its widgetToDataDic offset.
 * SectionBase resolves a steel grade from the tube dimensions and wraps all three values in a
 * SectionPipeInCircle. When no grade matches, it throws MyException.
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
    /// 圆形柱内圆钢管
    /// </summary>
    internal class 圆形柱内圆钢管SectionWrapper : SectionWrapper
    {
        /// <summary>
        /// 截面直径
        /// /44
        /// </summary>
        public int 截面直径 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["截面直径"].Origin, 0); } set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["截面直径"].Origin, 4); } }

        /// <summary>
        /// 钢管外径
        /// /48
        /// </summary>
        public int 钢管外径 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["钢管外径"].Origin, 0); } set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["钢管外径"].Origin, 4); } }

        /// <summary>
        /// 钢管内径
        /// /52
        /// </summary>
        public int 钢管内径 { get { return ConvertHelper.ConvertToInt32(buffer, nStartPos + widgetToDataDic["钢管内径"].Origin, 0); } set { buffer.CopyFrom(ConvertHelper.ConvertToByteArray(value), 0, nStartPos + widgetToDataDic["钢管内径"].Origin, 4); } }

        #region 获得相应类型的截面
        /// <summary>
        /// The section is rebuilt on every access, so each read repeats the steel lookup and can
        /// throw.
        /// </summary>
        protected override SectionBase SectionBase { get { return GetSectionBase(header.Positions); } }
        /// <summary>
        /// The thickness passed to the lookup comes from integer division, so an odd difference is
        /// truncated. For example, 219 and 200 give 19 / 2 = 9.
        /// </summary>
        private SectionBase GetSectionBase(List<float> positions)
        {
            // The steel lookup takes the tube's wall thickness, half the difference of its
            // diameters, as both plate thicknesses, and the outer diameter as its height.
            var steel = ConvertHelper.GetSteel(材料分类.slChinese, XC4IO.柱内圆钢管, XC4DB.钢材, (钢管外径 - 钢管内径) / 2, (钢管外径 - 钢管内径) / 2, 钢管外径);
            // A null result means no steel matched, and no section is built.
            if (null == steel)
            {
                throw new MyException("钢材类型不匹配");
            }

            // 截面直径 goes to Bwidth, 钢管外径 to Hwidth and 钢管内径 to Uwidth. Only the steel's name is
            // carried over into the section.
            return new SectionPipeInCircle { Bwidth = 截面直径, Hwidth = 钢管外径, Uwidth = 钢管内径, Material = steel.Name };
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data">存储构件数据的内存块</param>
        /// <param name="nStartPos">构件在数据集中的起始位置</param>
        /// <param name="version">软件版本对象</param>
        public 圆形柱内圆钢管SectionWrapper(byte[] data, int nStartPos, YJKVersion version)
            : base(data, nStartPos, version)
        {
        }

        /// <summary>
        /// 将数据转成字符串
        /// </summary>
        /// <returns>构件对象字符串</returns>
        public override string ToString()
        {
            // The dump prints the three stored integers without calling SectionBase, so it works
            // even when the steel lookup would fail.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(TypeString);
            stringBuilder.AppendLine(base.ToString());
            stringBuilder.AppendLine("截面直径:" + 截面直径.ToString());
            stringBuilder.AppendLine("钢管外径:" + 钢管外径.ToString());
            stringBuilder.AppendLine("钢管内径:" + 钢管内径.ToString());
            return stringBuilder.ToString();
        }
    }
}
