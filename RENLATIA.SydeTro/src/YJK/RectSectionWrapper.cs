/*
 * Reads a rectangular section's integer width and height from a YJK record and turns them into a
 * SectionRectangle. Size and MaterialType decide only whether 4 bytes are skipped before the two
 * int32 values.
 */
using RENLATIA.SydeTro.Section;
namespace RENLATIA.YJK
{
    /// <summary>
    /// 矩形刚性构件载面
    /// </summary>
    class RectSectionWrapper : SectionWrapper
    {
        /// <summary>
        /// 宽
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 高
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// A new SectionRectangle is built on each read, with Material cast to MaterialType, so
        /// changes to Width or Height show in the next read.
        /// </summary>
        protected override SectionBase SectionBase => new SectionRectangle { RWidth = Width, RHeight = Height, MaterialType = (SydeTro.Material.MaterialType)Material };

        public RectSectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
            // Size thresholds select the byte layout. Other material raises them from 11000/13000
            // to 13000/15000.
            int robota = 11000;
            int robotb = 13000;
            if (MaterialType == SydeTro.Material.MaterialType.Other)
            {
                robota = 13000;
                robotb = 15000;
            }
            // nStartPos here is the value passed in, since the base constructor's advances don't
            // carry over. For example, with non-Other material a Size of 12000 reads at once,
            // while 11000 or 13000 skips 4 bytes first.
            if (Size < robota)
            {
                Width = ReadInt32(ref nStartPos);
                Height = ReadInt32(ref nStartPos);
            }
            else if (Size == robota)
            {
                nStartPos += 4;
                Width = ReadInt32(ref nStartPos);
                Height = ReadInt32(ref nStartPos);
            }
            else if (Size < robotb)
            {
                Width = ReadInt32(ref nStartPos);
                Height = ReadInt32(ref nStartPos);
            }
            else
            {
                nStartPos += 4;
                Width = ReadInt32(ref nStartPos);
                Height = ReadInt32(ref nStartPos);
            }
        }

        /// <summary>
        /// Reads no bytes and shares the given start block, so Width and Height stay 0 until set.
        /// </summary>
        public RectSectionWrapper(StartPosWrapper start, YJKVersion version) : base()
        {
            _Start = start;
        }

        public override string ToString()
        {
            // For example, a 300 by 600 section prints "Rect: Width-300; Height-600".
            return $@"Rect: Width-{Width}; Height-{Height}";
        }
    }
}
