namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 桩截面，包括管桩，矩形桩等
    /// </summary>
    [CategoryAt(Category.Base)]
    public abstract class SectionPile:SectionBase
    {
    }
}
