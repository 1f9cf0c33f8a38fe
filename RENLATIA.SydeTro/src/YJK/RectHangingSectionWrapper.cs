/*
 * Read-only aliases for the inherited 缀件_钢板宽 and 缀件_钢板厚 fields.
 */
namespace RENLATIA.YJK
{
    class RectHangingSectionWrapper : 格构式组合SectionWrapper
    {
        public int 缀件钢板宽 => 缀件_钢板宽;
        public int 缀件钢板厚 => 缀件_钢板厚;
    }
}
