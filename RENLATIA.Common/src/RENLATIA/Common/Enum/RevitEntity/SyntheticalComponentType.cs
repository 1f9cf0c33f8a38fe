namespace RENLATIA.Common.Enum.RevitEntity
{
    /// <summary>
    /// 构件类别：剪切连接中的柱、墙、梁、板
    /// </summary>
    public enum SyntheticalComponentType
    {
        OP_COLUMN,
        OP_WALL,
        OP_BEAM,
        OP_SLAB
    }
}
