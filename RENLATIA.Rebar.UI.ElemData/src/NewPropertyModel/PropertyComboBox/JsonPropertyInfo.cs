/*
 * Data classes for one element kind's scheme settings: a list of the setting items that schemes
 * control, and a list of named schemes. Each scheme holds its values as a list of strings.
 */
using System.Collections.Generic;

namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyComboBox
{
    /// <summary>
    /// 一类构件的方案设置：受方案控制的设置项及各方案
    /// </summary>
    public class JsonPropertyInfo
    {
        /// <summary>
        /// 受方案控制的设置项
        /// </summary>
        public List<PropertyComboboxInfo> propertyComboboxInfos { get; set; } = new List<PropertyComboboxInfo>();

        /// <summary>
        /// 方案
        /// </summary>
        public List<PropertyComboBoxScheme> Schemes { get; set; } = new List<PropertyComboBoxScheme>();
    }

    /// <summary>
    /// 受方案控制的设置项
    /// </summary>
    public class PropertyComboboxInfo
    {
        /// <summary>
        /// 属性名
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// 方案：名称及按固定顺序排列的各项取值
    /// </summary>
    public class PropertyComboBoxScheme
    {
        public string Name { get; set; }

        /// <summary>
        /// Values starts as an empty list, as do both lists on JsonPropertyInfo, so a new object
        /// reads as empty rather than null.
        /// </summary>
        public List<string> Values { get; set; } = new List<string>();
    }
}
