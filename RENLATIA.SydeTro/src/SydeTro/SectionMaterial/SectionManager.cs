using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.SectionMaterial
{
    /// <summary>
    /// The sections of the model that the imported records stand for when they carry no sizes of
    /// their own.
    /// </summary>
    public static class SectionManager
    {
        /// <summary>
        /// 模型截面: a new section of the kind on every read, for the caller to fill and keep.
        /// </summary>
        public static class ModelSection
        {
            /// <summary>
            /// H型钢 (symmetric H)
            /// </summary>
            public static SectionBase H型钢S => new SectionSymmetricH();

            /// <summary>
            /// H型变截面钢 (an H section whose size changes along the member)
            /// </summary>
            public static SectionBase H型变截钢 => new NonprismaticSection { StartSection = new SectionSymmetricH(), EndSection = new SectionSymmetricH() };
        }
    }
}
