/*
 * Chooses a concrete shape class for an SL形SectionWrapper record from the value of 主肢高, passing
 * the limb sizes and thicknesses through.
 */
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    class 工字钢SSectionWrapper : SL形SectionWrapper
    {
        protected override SectionBase SectionBase
        {
            get{
                var height = 主肢高;
                // Bands are tested from largest down with strict greater-than: 150 gives
                // _125D_2XCShape, while 190 itself falls into the >170 band. Only the two top
                // bands also pass 宽厚比 times each thickness, plus 厚2.
                if(height>190)
                    return new _375D_2XCShape(1, 0, 主肢高, 主肢宽, 次肢高, 次肢宽, 厚1, 宽厚比 * 厚1, 宽厚比 * 厚2, 厚2);
                else if(height>170)
                    return new _225D_2XCShape(1, 0, 主肢高, 主肢宽, 次肢高, 次肢宽, 厚1, 宽厚比 * 厚1, 宽厚比 * 厚2, 厚2);
                else if(height>130)
                    return new _125D_2XCShape(1, 0, 主肢高, 主肢宽, 次肢高, 次肢宽, 厚1);
                else if(height > 120)
                    return new _090D_2XCShape(1, 0, 主肢高, 主肢宽, 次肢高, 次肢宽, 厚1);
                else if(height>100)
                    return new _080D_2XCShape(1, 0, 主肢高, 主肢宽, 次肢高, 次肢宽, 厚1);
                else
                    return new _063D_2XCShape(1, 0, 主肢高, 主肢宽, 次肢高, 次肢宽, 厚1);
            }
        }
    }
}
