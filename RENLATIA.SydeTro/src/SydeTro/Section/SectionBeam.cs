/*
 * A beam section that is just a rectangle; the size-text constructor leaves parsing to
 * SectionRectangle.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 梁截面：矩形，由 "宽@高" 文字建立
    /// </summary>
    [Serializable]
    [SectionType("梁")]
    public class SectionBeam : SectionRectangle
    {
        public SectionBeam()
        {
        }

        public SectionBeam(string size) : base(size)
        {
        }
    }
}
