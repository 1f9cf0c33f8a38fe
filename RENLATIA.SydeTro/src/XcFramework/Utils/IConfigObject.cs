namespace RENLATIA.XcFramework.Utils
{
    /// <summary>
    /// 可配置对象
    /// </summary>
    public interface IConfigObject
    {
        /// <summary>
        /// 已加载执行
        /// </summary>
        void OnLoaded();
        /// <summary>
        /// 初始化为默认
        /// </summary>
        void InitialzeAsDefault();
    }
}
