/*
 * A channel section on SectionChannelBase whose specification reads bracket, height, hash, then
 * top width, middle width and top height joined by x.
 */
using Autodesk.Revit.DB;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    [System.Serializable]
    [SectionType("槽钢", 13)]
    public class SectionSteelChannel : SectionChannelBase
    {
        public override XcSectionType SectionType => XcSectionType.槽钢;
        public override string Specification
        {
            get
            {
                return $"[{Hheight}#{TopWidth}x{MidWidth}x{TopHeight}";
            }
        }
    }
}
