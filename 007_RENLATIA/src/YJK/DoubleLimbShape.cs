using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    /// <summary>
    /// A section of two limbs (the S-shaped I-steel sections): a main limb (height, width) and a
    /// secondary limb (height, width) of thickness 厚1, in nCount pieces, mirrored when nMirror is
    /// not 0; the larger bands also carry their flange widths and the second thickness 厚2.
    /// </summary>
    class DoubleLimbShape : SectionL
    {
        public int Count { get; }
        public int Mirror { get; }
        public double 主肢高 { get; }
        public double 主肢宽 { get; }
        public double 次肢高 { get; }
        public double 次肢宽 { get; }
        public double 厚1 { get; }
        public double 翼缘宽1 { get; }
        public double 翼缘宽2 { get; }
        public double 厚2 { get; }

        public DoubleLimbShape(int nCount, int nMirror, double mainHeight, double mainWidth, double secondHeight, double secondWidth, double thickness1)
            : this(nCount, nMirror, mainHeight, mainWidth, secondHeight, secondWidth, thickness1, 0, 0, thickness1)
        {
        }

        public DoubleLimbShape(int nCount, int nMirror, double mainHeight, double mainWidth, double secondHeight, double secondWidth, double thickness1, double flangeWidth1, double flangeWidth2, double thickness2)
        {
            Count = nCount;
            Mirror = nMirror;
            主肢高 = mainHeight;
            主肢宽 = mainWidth;
            次肢高 = secondHeight;
            次肢宽 = secondWidth;
            厚1 = thickness1;
            翼缘宽1 = flangeWidth1;
            翼缘宽2 = flangeWidth2;
            厚2 = thickness2;
            // The L outline: the main limb stands, the secondary limb lies.
            Hwidth = mainHeight;
            Bwidth = thickness1;
            Dwidth = secondWidth;
            Fwidth = thickness2;
        }
    }

    /// <summary>
    /// The two-limb shape of main limb height above 190.
    /// </summary>
    class _375D_2XCShape : DoubleLimbShape
    {
        public _375D_2XCShape(int nCount, int nMirror, double mainHeight, double mainWidth, double secondHeight, double secondWidth, double thickness1, double flangeWidth1, double flangeWidth2, double thickness2)
            : base(nCount, nMirror, mainHeight, mainWidth, secondHeight, secondWidth, thickness1, flangeWidth1, flangeWidth2, thickness2)
        {
        }
    }

    /// <summary>
    /// The two-limb shape of main limb height above 170 up to 190.
    /// </summary>
    class _225D_2XCShape : DoubleLimbShape
    {
        public _225D_2XCShape(int nCount, int nMirror, double mainHeight, double mainWidth, double secondHeight, double secondWidth, double thickness1, double flangeWidth1, double flangeWidth2, double thickness2)
            : base(nCount, nMirror, mainHeight, mainWidth, secondHeight, secondWidth, thickness1, flangeWidth1, flangeWidth2, thickness2)
        {
        }
    }

    /// <summary>
    /// The two-limb shape of main limb height above 130 up to 170.
    /// </summary>
    class _125D_2XCShape : DoubleLimbShape
    {
        public _125D_2XCShape(int nCount, int nMirror, double mainHeight, double mainWidth, double secondHeight, double secondWidth, double thickness1)
            : base(nCount, nMirror, mainHeight, mainWidth, secondHeight, secondWidth, thickness1)
        {
        }
    }

    /// <summary>
    /// The two-limb shape of main limb height above 120 up to 130.
    /// </summary>
    class _090D_2XCShape : DoubleLimbShape
    {
        public _090D_2XCShape(int nCount, int nMirror, double mainHeight, double mainWidth, double secondHeight, double secondWidth, double thickness1)
            : base(nCount, nMirror, mainHeight, mainWidth, secondHeight, secondWidth, thickness1)
        {
        }
    }

    /// <summary>
    /// The two-limb shape of main limb height above 100 up to 120.
    /// </summary>
    class _080D_2XCShape : DoubleLimbShape
    {
        public _080D_2XCShape(int nCount, int nMirror, double mainHeight, double mainWidth, double secondHeight, double secondWidth, double thickness1)
            : base(nCount, nMirror, mainHeight, mainWidth, secondHeight, secondWidth, thickness1)
        {
        }
    }

    /// <summary>
    /// The two-limb shape of main limb height up to 100.
    /// </summary>
    class _063D_2XCShape : DoubleLimbShape
    {
        public _063D_2XCShape(int nCount, int nMirror, double mainHeight, double mainWidth, double secondHeight, double secondWidth, double thickness1)
            : base(nCount, nMirror, mainHeight, mainWidth, secondHeight, secondWidth, thickness1)
        {
        }
    }
}
