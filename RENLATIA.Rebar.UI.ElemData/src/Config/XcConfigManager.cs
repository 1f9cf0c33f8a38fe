/*
 * Loads the rebar settings once as a process-wide singleton. The first access to Instance builds
 * the manager, and its constructor reads the JSON file next to the assembly. Later edits to the
 * file are not seen while the instance lives. The settings nest from Config to RebarConfig to
 * BeamRebar, and each level defaults to a new object.
 */
using System.IO;
using Newtonsoft.Json;

namespace RENLATIA.Rebar.UI.ElemData.Config
{
    /// <summary>
    /// 钢筋配置：首次使用时从程序目录的 Config/XcConfig.json 读出，没有该文件时为默认值
    /// </summary>
    public class XcConfigManager
    {
        private static XcConfigManager _instance;

        public static XcConfigManager Instance => _instance ?? (_instance = new XcConfigManager());

        /// <summary>
        /// 配置文件
        /// </summary>
        public static string ConfigFile =>
            Path.Combine(Path.GetDirectoryName(typeof(XcConfigManager).Assembly.Location), "Config", "XcConfig.json");

        public XcConfig Config { get; }

        private XcConfigManager()
        {
            // If the file's JSON is null, Config is null. Sections missing from the file keep the
            // new objects created by their property initializers.
            Config = File.Exists(ConfigFile) ? JsonConvert.DeserializeObject<XcConfig>(File.ReadAllText(ConfigFile)) : new XcConfig();
        }
    }

    /// <summary>
    /// 配置
    /// </summary>
    public class XcConfig
    {
        public XcRebarConfig RebarConfig { get; set; } = new XcRebarConfig();
    }

    /// <summary>
    /// 钢筋配置
    /// </summary>
    public class XcRebarConfig
    {
        public XcBeamRebarConfig BeamRebar { get; set; } = new XcBeamRebarConfig();
    }

    /// <summary>
    /// 梁钢筋配置
    /// </summary>
    public class XcBeamRebarConfig
    {
        /// <summary>
        /// 箍筋加密区的梁名称（如 KL2），为空时不按名称列出
        /// </summary>
        public string HoopAreaName { get; set; }
    }
}
