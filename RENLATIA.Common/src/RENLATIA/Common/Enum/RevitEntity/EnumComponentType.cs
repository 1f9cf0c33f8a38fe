namespace RENLATIA.Common.Enum.RevitEntity
{
    /// <summary>
    /// 构件类型：柱、墙、梁、板
    /// </summary>
    public enum EnumComponentType
    {
        Column,
        Wall,
        Beam,
        Slab
    }
}
