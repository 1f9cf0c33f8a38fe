/*
 * Base for thin-walled steel section wrappers. It renames V0, 楼板厚度值 and 类型, and exposes eight text
 * labels from ctrl_set.form_main. These labels are read anew on each access, so they follow that
 * shared state at call time. Each of the three constructors only passes its arguments to
 * SectionWrapper.
 */
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    class 薄壁型钢SectionWrapper : SectionWrapper
    {
        public int U1 => V0;
        public int U2 => 楼板厚度值;
        public int SteelType => 类型;
        public string 型钢1Name1 => ctrl_set.form_main.型钢截面类型;
        public string 型钢1Name2 => ctrl_set.form_main.薄壁截面类型;
        public string 型钢1Name3 => ctrl_set.form_main.高宽比标志;
        public string 型钢1Name4 => ctrl_set.form_main.主轴类型;
        public string 型钢1Name5 => ctrl_set.form_main.连接件;
        public string 型钢1Name6 => ctrl_set.form_main.连接宽;
        public string 型钢1Name7 => ctrl_set.form_main.连接厚;
        public string 型钢1Name8 => ctrl_set.form_main.CostDescriptor;

        public 薄壁型钢SectionWrapper()
        {
        }

        public 薄壁型钢SectionWrapper(StartPosWrapper start, YJKVersion version) : base(start, version)
        {
        }

        public 薄壁型钢SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {

        }
    }
}
