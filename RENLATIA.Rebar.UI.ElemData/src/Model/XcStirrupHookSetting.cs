using Autodesk.Revit.DB;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    ///     箍筋弯钩设置
    /// </summary>
    public class XcStirrupHookSetting
    {
        /// <summary>
        ///     上一次布置的中心点
        /// </summary>
        public XYZ[] LastCentrePoints { get; set; } = new XYZ[0];

        /// <summary>
        ///     组合箍筋的弯钩
        /// </summary>
        public string Combstrriupthook { get; set; }
    }
}
