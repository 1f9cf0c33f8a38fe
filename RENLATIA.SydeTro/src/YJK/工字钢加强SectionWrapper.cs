
/*
 * Adds three getter-only ints to a 实腹组合SectionWrapper; ToString prints them before the base text,
 * with Width and Thickness scaled by 0.1.
 */
namespace RENLATIA.YJK
{
    class 工字钢加强SectionWrapper : 实腹组合SectionWrapper
    {
        public int SteelType
        {
            get;
        }

        public int Width
        {
            get;
        }

        public int Thickness
        {
            get;
        }

        public override string ToString()
        {
            return $"SteelType {SteelType};Width {Width * 0.1:#.#};Thickness {Thickness * 0.1:#.#}\n" + base.ToString();
        }
    }
}
