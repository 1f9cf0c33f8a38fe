using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// The key texts a popup's key list may not take.
    /// </summary>
    public enum KeySetMayType
    {
        /// <summary>
        /// No key.
        /// </summary>
        [Description("无")]
        NONE,
    }
}
