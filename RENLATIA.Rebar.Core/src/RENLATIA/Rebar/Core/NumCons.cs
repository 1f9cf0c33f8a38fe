/*
 * Two integer index constants, 0 and 1.
 */
namespace RENLATIA.Rebar.Core
{
    /// <summary>
    /// 序号常量（节点取值列表的位置）
    /// </summary>
    public static class NumCons
    {
        public const int C0 = 0;

        public const int C1 = 1;
    }
}
