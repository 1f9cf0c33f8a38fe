
/*
 * Adds five getter-only ints to a 实腹组合SectionWrapper record; ToString prints four of them
 * multiplied by 0.1 with format #.#, ahead of the base text.
 */
namespace RENLATIA.YJK
{
    class 普通工字钢两侧加加强钢板SectionWrapper : 实腹组合SectionWrapper
    {
        public int 工字钢宽
        {
            get;
        }

        public int SteelType2
        {
            get;
        }

        public int 工字钢高
        {
            get;
        }

        public int 钢板高
        {
            get;
        }

        public int 钢板厚
        {
            get;
        }
        public override string ToString()
        {
            return $"工字钢宽{工字钢宽 * 0.1:#.#};工字钢高{工字钢高 * 0.1:#.#};钢板高{钢板高 * 0.1:#.#};钢板厚{钢板厚 * 0.1:#.#}\n" + base.ToString();
        }
    }
}
