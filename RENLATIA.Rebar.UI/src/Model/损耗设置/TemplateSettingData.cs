/*
 * The saved form of one loss template. Both lists start empty, so a template whose JSON lacks a
 * list still has an empty one.
 */
using System.Collections.Generic;

namespace RENLATIA.Rebar.UI.Model.损耗设置
{
    /// <summary>
    /// 损耗模板的保存形式：模板名、按直径的损耗率及其他损耗
    /// </summary>
    public class TemplateSettingData
    {
        public string TemplateName { get; set; }

        public List<WasteSetting> WasteSettings { get; set; } = new List<WasteSetting>();

        public List<OtherWasteSettings> OtherWasteSettings { get; set; } = new List<OtherWasteSettings>();
    }
}
