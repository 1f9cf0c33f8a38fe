using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 组合截面的混凝土部分：只带外形尺寸和类型名
    /// </summary>
    [Serializable]
    [SectionType("混凝土")]
    public class SectionConcrete : SectionConcreteSize
    {
        public new double Height
        {
            get => SizeHeight;
            set => SizeHeight = value;
        }

        public new double Width
        {
            get => SizeWidth;
            set => SizeWidth = value;
        }

        public override XcSectionType SectionType => XcSectionType.Concrete;

        public override string Specification => SizeWidth + "x" + SizeHeight;
    }

    /// <summary>
    /// Holds the outer size, so a SectionConcrete read as SectionBase reports the size it was
    /// given.
    /// </summary>
    [Serializable]
    public abstract class SectionConcreteSize : SectionBase
    {
        protected double SizeHeight;

        protected double SizeWidth;

        public override double Height => SizeHeight;

        public override double Width => SizeWidth;
    }
}
