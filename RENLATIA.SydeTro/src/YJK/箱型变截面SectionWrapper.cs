/*
 * Reads a box section whose height changes along the member and maps it to a NonprismaticSection.
 * The constructor takes the 主构件信息 part and parses each of the five dimensions from a text field. A
 * null field gives 0 instead of throwing.
 */
using System;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    class 箱型变截面SectionWrapper : SectionWrapper
    {
        public int Width { get; set; }
        public int 下端高度 { get; set; }
        public int 上端高度 { get; set; }
        public int 腹板壁厚 { get; set; }
        public int 翼缘壁厚 { get; set; }

        /// <summary>
        /// Both end frames share the width and both wall thicknesses and differ only in height. For
        /// example, Width 300 with heights 600 and 400 gives a 300×600 start frame and a 300×400
        /// end frame.
        /// </summary>
        protected override SectionBase SectionBase => new NonprismaticSection { StartSection = new SectionFrame { Bwidth = Width, Hheight = 下端高度, Tw = 腹板壁厚, Tf = 翼缘壁厚 }, EndSection = new SectionFrame { Bwidth = Width, Hheight = 上端高度, Tw = 腹板壁厚, Tf = 翼缘壁厚 } };

        public 箱型变截面SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
            var tempYJKStyle = (工程文件版本号 >= YJKVersion.YJK_V_4_1) ? YJKStyle.v4_1 : YJKStyle.v4_0;

            var components = GetPartList(new Type[] { typeof(Component_Basic) }, tempYJKStyle);

            Component_Basic targetComp = (Component_Basic)components["主构件信息"];

            // Only null is mapped to 0. A non-null string that is not an integer still makes
            // int.Parse throw.
            下端高度 = null != targetComp.m_str ? int.Parse(targetComp.m_str) : 0;
            上端高度 = null != targetComp.m_str1 ? int.Parse(targetComp.m_str1) : 0;
            Width = targetComp.m_lf != null ? int.Parse(targetComp.m_lf) : 0;
            // The web thickness comes from m_lLw1 and the flange thickness from m_lLw.
            腹板壁厚 = targetComp.m_lLw1 != null ? int.Parse(targetComp.m_lLw1) : 0;
            翼缘壁厚 = targetComp.m_lLw != null ? int.Parse(targetComp.m_lLw) : 0;
        }

        public override string ToString()
        {
            return "箱型变截面SectionWrapper{" +
                String.Format(",Width:{0}", Width) +
                String.Format(",下端高度:{0}", 下端高度) +
                String.Format(",上端高度:{0}", 上端高度) +
                String.Format(",腹板壁厚:{0}", 腹板壁厚) +
                String.Format(",翼缘壁厚:{0}", 翼缘壁厚) +
                String.Format("}}");
        }
    }
}
