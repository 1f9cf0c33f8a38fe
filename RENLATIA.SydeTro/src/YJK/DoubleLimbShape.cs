using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    /// <summary>
    /// A section of two limbs (the S-shaped I-steel sections), drawn as an L outline: the main limb
    /// (its height, thickness 厚1) stands and the secondary limb (its width, thickness 厚2) lies.
    /// The shapes of the smaller bands have one thickness, 厚1.
    /// </summary>
    class DoubleLimbShape : SectionL
    {
        public DoubleLimbShape(double mainHeight, double secondWidth, double thickness1, double thickness2)
        {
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
            : base(mainHeight, secondWidth, thickness1, thickness2)
        {
        }
    }

    /// <summary>
    /// The two-limb shape of main limb height above 170 up to 190.
    /// </summary>
    class _225D_2XCShape : DoubleLimbShape
    {
        public _225D_2XCShape(int nCount, int nMirror, double mainHeight, double mainWidth, double secondHeight, double secondWidth, double thickness1, double flangeWidth1, double flangeWidth2, double thickness2)
            : base(mainHeight, secondWidth, thickness1, thickness2)
        {
        }
    }

    /// <summary>
    /// The two-limb shape of main limb height above 130 up to 170.
    /// </summary>
    class _125D_2XCShape : DoubleLimbShape
    {
        public _125D_2XCShape(int nCount, int nMirror, double mainHeight, double mainWidth, double secondHeight, double secondWidth, double thickness1)
            : base(mainHeight, secondWidth, thickness1, thickness1)
        {
        }
    }

    /// <summary>
    /// The two-limb shape of main limb height above 120 up to 130.
    /// </summary>
    class _090D_2XCShape : DoubleLimbShape
    {
        public _090D_2XCShape(int nCount, int nMirror, double mainHeight, double mainWidth, double secondHeight, double secondWidth, double thickness1)
            : base(mainHeight, secondWidth, thickness1, thickness1)
        {
        }
    }

    /// <summary>
    /// The two-limb shape of main limb height above 100 up to 120.
    /// </summary>
    class _080D_2XCShape : DoubleLimbShape
    {
        public _080D_2XCShape(int nCount, int nMirror, double mainHeight, double mainWidth, double secondHeight, double secondWidth, double thickness1)
            : base(mainHeight, secondWidth, thickness1, thickness1)
        {
        }
    }

    /// <summary>
    /// The two-limb shape of main limb height up to 100.
    /// </summary>
    class _063D_2XCShape : DoubleLimbShape
    {
        public _063D_2XCShape(int nCount, int nMirror, double mainHeight, double mainWidth, double secondHeight, double secondWidth, double thickness1)
            : base(mainHeight, secondWidth, thickness1, thickness1)
        {
        }
    }
}
