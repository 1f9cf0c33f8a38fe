/*
 * Built-up lattice section made of two channel or I-shaped limbs. Each limb dimension is a
 * read-through view of Steel左 or Steel右 from the lattice base. CreateTSection builds a second
 * wrapper from another position in the same data and copies this instance's descriptive fields
 * onto it.
 */
using System;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    class 组合槽组合工SectionWrapper : 格构式组合SectionWrapper
    {
        public 组合槽组合工SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }

        public int 分肢1翼缘宽 => Steel左.Width;
        public int 分肢2翼缘宽 => Steel右.Width;
        public int 分肢1截面高 => Steel左.Height;
        public int 分肢2截面高 => Steel右.Height;
        public int 分肢1腹板厚 => Steel左.Thickness;
        public int 分肢1翼缘厚 => Steel左.Thickness1;
        public int 分肢2腹板厚 => Steel右.Thickness;
        public int 分肢2翼缘厚 => Steel右.Thickness1;
        public int 分肢2分类 => Steel右.SteelType;
        /// <summary>
        /// A positive 腹杆数0 wins, and otherwise nLatticeCase is used. For example, 腹杆数0 = 0 with
        /// nLatticeCase = 4 gives 4.
        /// </summary>
        public int 腹杆数 => 腹杆数0 > 0 ? 腹杆数0 : nLatticeCase;

        public 格构式组合SectionWrapper CreateTSection(byte[] data, int nPos, YJKVersion version)
        {
            // The new wrapper is parsed with this instance's version. The version argument is
            // applied only afterwards.
            var pNewSection = new 组合槽组合工SectionWrapper(data, nPos, 工程文件版本号);

            pNewSection.工程文件版本号 = version;
            // These assignments overwrite whatever the constructor set, so the copy carries this
            // section's name and flags rather than values from the data at nPos.
            pNewSection.截面名称 = 截面名称;
            pNewSection.截面字典名称 = 截面字典名称;
            pNewSection.截面用途类型 = 截面用途类型;
            pNewSection.导荷方式 = 导荷方式;
            pNewSection.截面特性 = 截面特性;
            pNewSection.锚固类型 = 锚固类型;
            pNewSection.梯形镜像 = 梯形镜像;
            pNewSection.是否水平转换 = 是否水平转换;
            pNewSection.分环线距离文本 = 分环线距离文本;
            pNewSection.分环线距离值 = 分环线距离值;

            return pNewSection;
        }

        public override string ToString()
        {
            return "组合槽组合工SectionWrapper{" +
                String.Format("分肢1翼缘宽:{0}", 分肢1翼缘宽) +
                String.Format(",分肢2翼缘宽:{0}", 分肢2翼缘宽) +
                String.Format(",分肢1截面高:{0}", 分肢1截面高) +
                String.Format(",分肢2截面高:{0}", 分肢2截面高) +
                String.Format(",分肢1腹板厚:{0}", 分肢1腹板厚) +
                String.Format(",分肢1翼缘厚:{0}", 分肢1翼缘厚) +
                String.Format(",分肢2腹板厚:{0}", 分肢2腹板厚) +
                String.Format(",分肢2翼缘厚:{0}", 分肢2翼缘厚) +
                String.Format(",分肢2分类:{0}", 分肢2分类) +
                String.Format(",腹杆数:{0}", 腹杆数) +
                String.Format("}}");
        }
    }
}
