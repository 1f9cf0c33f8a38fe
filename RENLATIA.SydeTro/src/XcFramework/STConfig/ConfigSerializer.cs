using RENLATIA.XcFramework.Utils;

namespace RENLATIA.XcFramework.STConfig
{
    /// <summary>Holds the drawing and recognition configuration (Root), read from Settings\Default.config.</summary>
    public class ConfigSerializer
    {
        public static ConfigSerializer Instance { get; } = new ConfigSerializer();

        private readonly ConfigHelper<Root> _helper = new ConfigHelper<Root>("Settings\\Default.config");

        public Root Config => _helper.Config;
    }
}
