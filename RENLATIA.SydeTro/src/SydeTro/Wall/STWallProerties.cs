using System;

namespace RENLATIA.SydeTro.Wall
{
    /// <summary>
    /// Seismic grades (抗震等级) of walls.
    /// </summary>
    public sealed class STWallProerties
    {
        public static STWallProerties Instance { get; } = new STWallProerties();

        /// <summary>
        /// The grades by number, strictest first: 0 特一级 ... 5 非抗震.
        /// </summary>
        private static readonly string[] Grades = { "特一级", "一级", "二级", "三级", "四级", "非抗震" };

        /// <summary>
        /// The grade of number k; empty for a number outside 0 to 5.
        /// </summary>
        public string GetGrade(int k)
        {
            return k >= 0 && k < Grades.Length ? Grades[k] : string.Empty;
        }

        /// <summary>
        /// True when the wall is designed by the limits of the strengthened part (加强区): its grade
        /// was raised above the grade of its storey, as the walls of the bottom strengthened part
        /// are. An unknown grade counts as the least strict. The concrete does not change the
        /// choice.
        /// </summary>
        public bool 配筋加强区入口轴压比(string wallGrade, string storeyGrade, string concreteName)
        {
            return Rank(wallGrade) < Rank(storeyGrade);
        }

        private static int Rank(string grade)
        {
            int i = Array.IndexOf(Grades, grade);
            return i < 0 ? Grades.Length : i;
        }
    }
}
