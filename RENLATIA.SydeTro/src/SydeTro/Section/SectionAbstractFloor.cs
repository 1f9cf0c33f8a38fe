/*
 * Area section in the floor category that adds the CalculateWH flag, which stays false unless a
 * subclass, such as the canopy floor, sets it.
 */
using RENLATIA.SydeTro.Material;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [CategoryAt(new Category[]
    {
        Category.Floor
    })]
    public class SectionAbstractFloor : SectionArea
    {
        /// <summary>
        /// 是否按宽高计算
        /// </summary>
        public bool CalculateWH { get; set; }

        public SectionAbstractFloor()
        {
        }
    }
}
