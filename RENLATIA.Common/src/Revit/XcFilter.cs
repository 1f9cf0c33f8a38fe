/*
 * Builds a Revit filter that passes materials whose material class parameter contains any of the
 * given texts.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace RENLATIA.Common.Revit
{
    /// <summary>
    /// 图元过滤器
    /// </summary>
    public class XcFilter
    {
        /// <summary>
        /// 材质类别含有任一给定文字的材质
        /// </summary>
        public ElementFilter GetFilterCategoryMaterial(List<string> categoryNames)
        {
            var parameterId = new ElementId(BuiltInParameter.PHY_MATERIAL_PARAM_CLASS);
            // Each name becomes a contains rule, with false turning off case sensitivity, and the
            // rules are joined with OR.
            return new LogicalOrFilter(categoryNames.Select(name => (ElementFilter)new ElementParameterFilter(ParameterFilterRuleFactory.CreateContainsRule(parameterId, name, false))).ToList());
        }
    }
}
