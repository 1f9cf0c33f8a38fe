namespace RENLATIA.Rebar.App.辅助构件.板辅助钢筋
{
    /// <summary>
    /// 定义可以生成弯钩的位置选项
    /// </summary>
    public enum HookLocation
    {
        /// <summary>
        /// The values are set explicitly. BothSides is 0, so it is also the default of an unset
        /// HookLocation.
        /// </summary>
        BothSides = 0, // 两端都生成
        StartSide = 1, // 只在起点生成
        EndSide = 2    // 只在终点生成
    }
}
