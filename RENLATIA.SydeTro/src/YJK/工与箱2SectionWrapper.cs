
/*
 * Carries the same set of values as 工与箱1SectionWrapper plus 翼板悬伸长. All of them are getter-only,
 * and ToString joins them to the base text without surrounding newlines.
 */
namespace RENLATIA.YJK
{
    class 工与箱2SectionWrapper : 格构式组合SectionWrapper
    {
        public 工与箱2SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }

        public int 分肢1翼缘宽
        {
            get;
        }

        public int 分肢2翼缘宽
        {
            get;
        }

        public int 分肢1截面高
        {
            get;
        }

        public int 分肢2截面高
        {
            get;
        }

        public int 翼板悬伸长
        {
            get;
        }

        public int 分肢1腹板厚
        {
            get;
        }

        public int 分肢1翼缘厚
        {
            get;
        }

        /// <summary>
        /// The branch 2 thicknesses are double, while the other sizes are int.
        /// </summary>
        public double 分肢2腹板厚
        {
            get;
        }

        public double 分肢2翼缘厚
        {
            get;
        }

        public int 分肢2分类
        {
            get;
        }
        public int 腹杆数
        {
            get;
        }
        /// <summary>
        /// Hidden with new rather than overridden, so the concrete type that gets built depends on
        /// the static type of the reference used for the call.
        /// </summary>
        public new 格构式组合SectionWrapper CreateTSection(byte[] data, int nPos, YJKVersion version)
        {
            return new 工与箱2SectionWrapper(data, nPos, version);
        }

        public override string ToString()
        {
            string str = base.ToString();

            return $"分肢1翼缘宽 {分肢1翼缘宽};分肢2翼缘宽 {分肢2翼缘宽};分肢1截面高 {分肢1截面高};分肢2截面高 {分肢2截面高};翼板悬伸长 {翼板悬伸长};分肢1腹板厚 {分肢1腹板厚};分肢1翼缘厚 {分肢1翼缘厚};分肢2翼缘厚 {分肢2翼缘厚};分肢2腹板厚 {分肢2腹板厚};分肢2分类 {分肢2分类};腹杆数 {腹杆数}"+str;
        }
    }
}
