/*
 * Walks the document's parameter bindings to list project parameter names, either for given
 * categories or for all of them, and to remove a project parameter by name. The static lister
 * takes a document as an argument, while the remover uses the document given at construction.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace RENLATIA.Common.Revit
{
    /// <summary>
    /// 文档内容的收集与删除
    /// </summary>
    public class XcCollectorUtilitys
    {
        private readonly Document _doc;

        public XcCollectorUtilitys(Document doc)
        {
            _doc = doc;
        }

        /// <summary>
        /// 绑定到给定类别之一的项目参数名；不给类别时为全部项目参数名
        /// </summary>
        public static List<string> GetProjectParametersNames(Document doc, BuiltInCategory[] categories)
        {
            var names = new List<string>();
            var iterator = doc.ParameterBindings.ForwardIterator();
            while (iterator.MoveNext())
            {
                var binding = iterator.Current as ElementBinding;
                // An empty category array accepts every binding; otherwise the binding must be an
                // ElementBinding whose categories contain at least one of the given ones, looked
                // up through the document settings.
                if (categories.Length == 0 || (binding != null && categories.Any(c => binding.Categories.Contains(doc.Settings.Categories.get_Item(c)))))
                {
                    names.Add(iterator.Key.Name);
                }
            }
            return names;
        }

        /// <summary>
        /// 删除该名称的项目参数；没有时返回 false
        /// </summary>
        public bool DeleteProjectParameters(string name)
        {
            var iterator = _doc.ParameterBindings.ForwardIterator();
            while (iterator.MoveNext())
            {
                // The name match is exact and case-sensitive.
                if (iterator.Key.Name == name)
                {
                    // Removes only the first match and returns Remove's result; changing bindings
                    // needs an open transaction on the document, which this method does not start.
                    return _doc.ParameterBindings.Remove(iterator.Key);
                }
            }
            // When no binding has that name, the document is left unchanged.
            return false;
        }
    }
}
