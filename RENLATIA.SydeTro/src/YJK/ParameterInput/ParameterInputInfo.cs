using System.Collections.Generic;

namespace RENLATIA.YJK.ParameterInput
{
    /// <summary>
    /// 读取整体输入参数类
    /// </summary>
    public class ParameterInputInfo
    {
        /// <summary>
        /// 层附加重量与地下室层数
        /// </summary>
        public Dictionary<int, LayerPropertys> m_LayerPropertyDic;
        /// <summary>
        /// 各层层高信息
        /// </summary>
        public Dictionary<int, LayerInfos> m_LayerInfosDic;
        /// <summary>
        /// 数组信息
        /// </summary>
        public Dictionary<int, MaskantInfos> m_MaskantDic;
        /// <summary>
        /// 混凝土信息
        /// </summary>
        public Dictionary<int, ConcreteInfos> m_ConcreteDic;
        /// <summary>
        /// 钢构件材料
        /// </summary>
        public Dictionary<int, SteelInfos> m_SteelDic;
        /// <summary>
        /// 箍筋材料
        /// </summary>
        public Dictionary<int, StirrupInfos> m_StirrupDic;
        /// <summary>
        /// SATWE 总参数
        /// </summary>
        public StructTotalInfos m_StructTotalInfos;
        /// <summary>
        /// 控制信息
        /// </summary>
        public ControlInfos m_ControlInfos;
        /// <summary>
        /// 地震信息
        /// </summary>
        public EarthquakeInfos m_EarthquakeInfos;
        /// <summary>
        /// 设计信息
        /// </summary>
        public DesignInfos m_DesignInfos;
        /// <summary>
        /// 材料信息
        /// </summary>
        public MaterialInfos m_MaterialInfos;
        /// <summary>
        /// 钢构件选择表(输入类型转换 yjk->xc_config)
        /// </summary>
        /// <param name="steellevel">钢构件选择表</param>
        public int SteelChange(string steellevel)
        {
            // Maps a steel grade string from the report to the config's integer code; callers get
            // the int, not the text.
            throw new System.ApplicationException();
        }
    }
}
