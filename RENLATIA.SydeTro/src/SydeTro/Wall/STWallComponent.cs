using System;

namespace RENLATIA.SydeTro.Wall
{
    /// <summary>
    /// 墙构件: a component made of wall segments.
    /// </summary>
    [Serializable]
    public class STWallComponent : STComponent
    {
        public override Category Category => Category.Wall;
    }
}
