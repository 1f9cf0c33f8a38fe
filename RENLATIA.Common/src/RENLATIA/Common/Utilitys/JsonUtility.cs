/*
 * Reads a JSON list of XcBaseRebarData back into objects and restores each item's concrete subtype
 * from the type name stored with it.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RENLATIA.Common.Revit.Model.Rebar;

namespace RENLATIA.Common.Utilitys
{
    /// <summary>
    /// 构件上保存的钢筋数据（JSON，各项带类型名）
    /// </summary>
    public static class JsonUtility
    {
        /// <summary>
        /// Auto reads a $type entry wherever one is present, so derived rebar types come back as
        /// themselves rather than as the base type.
        /// </summary>
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };

        /// <summary>
        /// JSON 转为钢筋数据；空文本时为空表
        /// </summary>
        public static List<XcBaseRebarData> GetObjDeserialize(string json)
        {
            // Null or empty text gives an empty list, while the JSON literal null gives null.
            if (string.IsNullOrEmpty(json))
            {
                return new List<XcBaseRebarData>();
            }
            return JsonConvert.DeserializeObject<List<XcBaseRebarData>>(json, Settings);
        }
    }
}
