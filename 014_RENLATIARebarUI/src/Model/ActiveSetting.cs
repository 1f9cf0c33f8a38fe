namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 当前启用的设置：正在使用的计算设置与节点设置
    /// </summary>
    public class ActiveSetting
    {
        private static ActiveSetting current;

        /// <summary>
        /// 计算设置
        /// </summary>
        public XcCalProperty CalProperty { get; set; }

        /// <summary>
        /// 节点设置
        /// </summary>
        public XcNodeSetting NodeSetting { get; set; }

        /// <summary>
        /// 启用设置
        /// </summary>
        public static void Activate(ActiveSetting setting)
        {
            current = setting;
        }

        /// <summary>
        /// 当前启用的设置；未启用时为 null
        /// </summary>
        public static ActiveSetting GetSetting()
        {
            return current;
        }

        /// <summary>
        /// 计算设置
        /// </summary>
        public XcCalProperty GetCalSetting()
        {
            return CalProperty;
        }

        /// <summary>
        /// 节点设置
        /// </summary>
        public XcNodeSetting GetNodeSetting()
        {
            return NodeSetting;
        }
    }
}
