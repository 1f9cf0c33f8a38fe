/*
 * Converts objects to JSON text and back with Json.NET's default settings, so no type names are
 * written.
 */
using Newtonsoft.Json;

namespace RENLATIA.Common
{
    /// <summary>
    /// JSON 文字与对象的转换
    /// </summary>
    public static class XcJsonEx
    {
        public static string SerializeToJson(this object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T DeserializeJson<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
