/*
 * Loss templates are read from a JSON file beside the assembly and filtered by name. A missing
 * file, or one that parses to null, gives an empty list rather than an error.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace RENLATIA.Rebar.UI.Model.损耗设置
{
    /// <summary>
    /// 程序选项：损耗模板保存在程序目录下的 LossTemplates.json
    /// </summary>
    public class AppOptionManager
    {
        /// <summary>
        /// 损耗模板文件
        /// </summary>
        public static string LossTemplateFile = Path.Combine(Path.GetDirectoryName(typeof(AppOptionManager).Assembly.Location), "LossTemplates.json");

        /// <summary>
        /// 名为 templateName 的损耗模板；文件不存在或无此模板时为空
        /// </summary>
        public static List<TemplateSettingData> GetTemplateSettingData(string templateName)
        {
            if (!File.Exists(LossTemplateFile))
            {
                return new List<TemplateSettingData>();
            }
            // The whole file is read and parsed again on each call, so any change to it shows at
            // the next call.
            var all = JsonConvert.DeserializeObject<List<TemplateSettingData>>(File.ReadAllText(LossTemplateFile)) ?? new List<TemplateSettingData>();
            return all.Where(o => o.TemplateName == templateName).ToList();
        }
    }
}
