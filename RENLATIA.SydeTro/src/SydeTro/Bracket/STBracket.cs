using System;

namespace RENLATIA.SydeTro.Bracket
{
    /// <summary>
    /// 牛腿: a bracket standing out of a column.
    /// </summary>
    [Serializable]
    public class STBracket : STSegment
    {
        public override Category Category => Category.Bracket;
    }
}
