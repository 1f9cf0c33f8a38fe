/*
 * A panel-hole section wrapper with settable integer Width and Height.
 */
namespace RENLATIA.YJK
{
    class RectPanelHoleWrapper : PanelHoleSectionWrapper
    {
        public int Width { get;set; }
        public int Height { get; set; }
    }
}
