namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// End block 2 of the trailing area.
    /// </summary>
    internal class End2Wrapper : ElementWrapper
    {
    }

    /// <summary>
    /// End block 3 of the trailing area.
    /// </summary>
    internal class End3Wrapper : ElementWrapper
    {
    }

    /// <summary>
    /// 650 用户修改后如果S1对应的H_PMSAP_Data发生了变化，存储8F1C开始的位置
    /// </summary>
    internal class End4Wrapper : ElementWrapper
    {
    }

    /// <summary>
    /// 补充自定义支座
    /// </summary>
    internal class End5Wrapper : ElementWrapper
    {
    }

    /// <summary>
    /// 区分程序的类型 kss sls
    /// </summary>
    internal class End6Wrapper : ElementWrapper
    {
    }

    /// <summary>
    /// 该程序的版本号 主版本号、次版本号、最小版本号
    /// </summary>
    internal class End7Wrapper : ElementWrapper
    {
    }

    /// <summary>
    /// 构件信息，语言，如是否广义层、塔标记号、软件用户号、塔偏转角信息
    /// </summary>
    internal class End8Wrapper : ElementWrapper
    {
    }

    /// <summary>
    /// 3D模式下的所有用户截面 3D模型的单元截面信息
    /// </summary>
    internal class End9Wrapper : ElementWrapper
    {
    }

    /// <summary>
    /// The counts header before the End blocks: how many End records follow.
    /// </summary>
    internal class EndCountsWrapper : ElementWrapper
    {
    }
}
