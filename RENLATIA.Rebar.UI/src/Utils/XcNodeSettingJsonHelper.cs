using System.Linq;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.UI.Utils
{
    /// <summary>
    /// The saved choices of the node settings.
    /// </summary>
    public static class XcNodeSettingJsonHelper
    {
        /// <summary>
        /// Keeps one saved entry for the node: the first of that name, which the window has just
        /// written; later entries of the name are dropped. The same settings are returned.
        /// </summary>
        public static XcNodeSetting SaveEffectiveInfosByNodeName(XcNodeSetting setting, string nodeName)
        {
            var effective = setting.XcNodeSetItemInfos.FirstOrDefault(i => i.NodeName == nodeName);
            setting.XcNodeSetItemInfos.RemoveAll(i => i.NodeName == nodeName && i != effective);
            return setting;
        }
    }

    /// <summary>
    /// The stirrup rows of the settings.
    /// </summary>
    public static class XcStirrupJsonHelper
    {
        /// <summary>
        /// The saved row of that combination number, which an edit replaces; null when none has it.
        /// </summary>
        public static XcColumnStirrup ModifyTheoryStirrupSettingsByNumber(System.Collections.Generic.List<XcColumnStirrup> rows, int number)
        {
            return rows.FirstOrDefault(r => r.Number == number);
        }
    }
}
