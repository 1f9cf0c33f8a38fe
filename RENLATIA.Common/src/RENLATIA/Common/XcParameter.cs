/*
 * Wraps a family document and a category in order to set integer family parameters and to pair
 * each family parameter with a shared-parameter group and name. The category passed to the
 * constructor supplies the group name for every such pair.
 */
using Autodesk.Revit.DB;

namespace RENLATIA.Common
{
    /// <summary>
    /// 族参数：参数值与对应的共享参数
    /// </summary>
    public class XcParameter
    {
        private readonly Document _doc;

        private readonly Category _category;

        public XcParameter(Document doc, Category category)
        {
            _doc = doc;
            _category = category;
        }

        /// <summary>
        /// 设置族参数值
        /// </summary>
        public void SetParameterValue(FamilyParameter param, int value)
        {
            // Sets the value for the family's current type; Revit allows this change only inside
            // an open transaction.
            _doc.FamilyManager.Set(param, value);
        }

        /// <summary>
        /// 族参数对应的共享参数：组名为类别名，参数名为族参数名
        /// </summary>
        public XcShareParameter GetShareParameter(FamilyParameter param)
        {
            // Nothing is looked up in a shared-parameter file; the pair is built from the two
            // names only.
            return new XcShareParameter { GroupName = _category.Name, ParamName = param.Definition.Name };
        }
    }

    /// <summary>
    /// 共享参数的组名与参数名
    /// </summary>
    public class XcShareParameter
    {
        public string GroupName { get; set; }

        public string ParamName { get; set; }
    }
}
