using Autodesk.Revit.DB;

namespace RENLATIA.Common.Model
{
    /// <summary>
    /// 柱配筋详图的读取
    /// </summary>
    public static class XcColumnDetailEx
    {
        /// <summary>
        /// Reads the detail that the element keeps as JSON in its "XcColumnDetail" parameter; null
        /// when it keeps none. A given bar type replaces the stored one, unless init asks for the
        /// detail as first stored.
        /// </summary>
        public static XcColumnDetail LoadWallColDectail(this Element elem, string barType, bool init = false)
        {
            var json = elem.ParametersMap.get_Item("XcColumnDetail")?.AsString();
            var detail = string.IsNullOrEmpty(json) ? null : json.DeserializeJson<XcColumnDetail>();
            if (detail != null && !init && barType != null)
            {
                detail.BarType = barType;
            }

            return detail;
        }
    }
}
