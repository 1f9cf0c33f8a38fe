/*
 * Reads parameter settings from a JSON file beside the assembly, and builds an instance binding
 * covering every category that any existing project parameter is bound to.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Autodesk.Revit.DB;
using Newtonsoft.Json;

namespace RENLATIA.Common.Revit
{
    /// <summary>
    /// 设置读取
    /// </summary>
    public class XcSettingUtilitys
    {
        /// <summary>
        /// 参数设置文件：程序目录 Config 下的 ParameterSetting.json
        /// </summary>
        public static string ParameterSettingPath { get; set; } =
            Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Config", "ParameterSetting.json");

        /// <summary>
        /// 新的实例绑定，类别为文档中项目参数当前绑定的全部类别
        /// </summary>
        public static ElementBinding GetInstanceBindings(Document doc)
        {
            var create = doc.Application.Create;
            // Starts empty and collects the union of the categories of all bindings.
            var categories = create.NewCategorySet();
            var iterator = doc.ParameterBindings.ForwardIterator();
            while (iterator.MoveNext())
            {
                // Instance and type bindings both derive from ElementBinding, so categories from
                // either kind are counted.
                if (iterator.Current is ElementBinding binding)
                {
                    foreach (Category category in binding.Categories)
                    {
                        // CategorySet is a set, so a category that is already present is not added
                        // twice.
                        categories.Insert(category);
                    }
                }
            }
            // The binding is only created, not added to the document; with no project parameters
            // it has no categories.
            return create.NewInstanceBinding(categories);
        }

        /// <summary>
        /// 读取参数设置；文件不存在时为空集合
        /// </summary>
        public static List<ST_ParameterObjectClass> ReadParameterSetting()
        {
            if (!File.Exists(ParameterSettingPath))
            {
                return new List<ST_ParameterObjectClass>();
            }
            // A file holding "null" deserializes to null and becomes an empty list, while
            // malformed JSON throws.
            return JsonConvert.DeserializeObject<List<ST_ParameterObjectClass>>(File.ReadAllText(ParameterSettingPath)) ?? new List<ST_ParameterObjectClass>();
        }
    }
}
