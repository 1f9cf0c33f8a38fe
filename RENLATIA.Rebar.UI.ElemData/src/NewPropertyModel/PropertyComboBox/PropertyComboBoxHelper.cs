/*
 * Reads the scheme file on every call, with no caching. Load parses the whole file as a map from
 * category number to settings info and then picks one category. The two public methods turn a
 * missing file, category or scheme into empty results instead of null.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyComboBox
{
    /// <summary>
    /// 计算设置方案：方案文件 PropertyComboBox.json（程序目录下）按构件类别列出受方案控制的设置项，
    /// 以及每个方案按固定顺序给出的各项取值
    /// </summary>
    public class PropertyComboBoxHelper
    {
        /// <summary>
        /// 方案文件
        /// </summary>
        public static string FilePath = Path.Combine(Path.GetDirectoryName(typeof(PropertyComboBoxHelper).Assembly.Location), "PropertyComboBox.json");

        /// <summary>
        /// 某类构件（1：柱、墙柱）某方案的各项取值；文件或方案不存在时为空
        /// </summary>
        public static List<string> GetPropertyComboBoxInfo(int type, string faBurName)
        {
            // Scheme names must match exactly, and when a name repeats the first scheme with it
            // wins.
            var scheme = Load(type)?.Schemes?.FirstOrDefault(o => o.Name == faBurName);
            return scheme?.Values ?? new List<string>();
        }

        /// <summary>
        /// 某类构件受方案控制的设置项；文件不存在时为空
        /// </summary>
        public static JsonPropertyInfo GetJsonProperty(int type)
        {
            return Load(type) ?? new JsonPropertyInfo();
        }

        private static JsonPropertyInfo Load(int type)
        {
            if (!File.Exists(FilePath))
            {
                return null;
            }
            // A file whose JSON is null leaves all null, and the check below handles that.
            var all = JsonConvert.DeserializeObject<Dictionary<int, JsonPropertyInfo>>(File.ReadAllText(FilePath));
            return all != null && all.TryGetValue(type, out var info) ? info : null;
        }
    }
}
