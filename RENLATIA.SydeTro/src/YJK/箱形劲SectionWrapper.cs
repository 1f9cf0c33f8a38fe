/*
 * Reads a stiffened box section, an outer rectangle with an inner box, and maps it to a
 * SectionDoubleFrame. The outer size comes from m_str and m_str1, and the inner box size from m_lf
 * and m_lLw.
 */
using System;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    class 箱形劲SectionWrapper : SectionWrapper
    {
        public int 宽度 { get; set; }
        public int 高度 { get; set; }
        public int 箱型宽度 { get; set; }
        public int 箱型高度 { get; set; }
        public int 上下壁厚 { get; set; }
        public int 左右壁厚 { get; set; }

        /// <summary>
        /// The inner box height is passed as Twidth, and the top/bottom wall thickness as
        /// DUThickness.
        /// </summary>
        protected override SectionBase SectionBase => new SectionDoubleFrame { B = 宽度, H = 高度, Uwidth = 箱型宽度, Twidth = 箱型高度, DUThickness = 上下壁厚, LRThickness = 左右壁厚 };

        public 箱形劲SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
            var tempYJKStyle = (工程文件版本号 >= YJKVersion.YJK_V_4_1) ? YJKStyle.v4_1 : YJKStyle.v4_0;

            var components = GetPartList(new Type[] { typeof(Component_Basic) }, tempYJKStyle);

            Component_Basic targetComp = (Component_Basic)components["主构件信息"];
            // These four parses have no null guard, so a missing text field throws. Only 上下壁厚
            // falls back to 0 on null.
            宽度 = int.Parse(targetComp.m_str);
            高度 = int.Parse(targetComp.m_str1);
            箱型宽度 = int.Parse(targetComp.m_lf);
            箱型高度 = int.Parse(targetComp.m_lLw);
            上下壁厚 = targetComp.m_lLw1 == null ? 0 : int.Parse(targetComp.m_lLw1);
            左右壁厚 = targetComp.m_StyleRadius;
        }

        public override string ToString()
        {
            // The labels are joined with no separators between the fields.
            return "箱形劲SectionWrapper{" +
                "宽度:" + 宽度 +
                "高度:" + 高度 +
                "箱型宽度:" + 箱型宽度 +
                "箱型高度:" + 箱型高度 +
                "上下壁厚:" + 上下壁厚 +
                "左右壁厚:" + 左右壁厚 +
                "截面字典名称:" + 截面字典名称 +
                "}";
        }
    }
}
