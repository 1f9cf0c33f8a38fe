namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 当前启用的设置：正在使用的计算设置与节点设置
    /// </summary>
    public class ActiveSetting
    {
        /// <summary>
        /// 当前启用的设置；没有代码启用设置，故总为 null
        /// </summary>
        public static ActiveSetting GetSetting()
        {
            return null;
        }

        /// <summary>
        /// 计算设置
        /// </summary>
        public XcCalProperty GetCalSetting()
        {
            return null;
        }

        /// <summary>
        /// 节点设置
        /// </summary>
        public XcNodeSetting GetNodeSetting()
        {
            return null;
        }
    }
}
