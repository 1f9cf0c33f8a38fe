using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RENLATIA.Common
{
    /// <summary>
    /// 共享参数管理
    /// </summary>
    public static class RevitShareParameterManage
    {
        /// <summary>
        /// 在共享参数文件的组中建立文字参数（已有的沿用），并绑定到活动文档的类别
        /// </summary>
        public static void AddSharedParameter(UIApplication uiApp, string groupName, string paramName, bool isInstance, BuiltInCategory bic, bool isVisible)
        {
            // The application must have a shared parameter file set; without one, no group can be
            // read or created.
            var definitionFile = uiApp.Application.OpenSharedParameterFile();
            // An existing group or definition is reused as it is, so isVisible applies only to a
            // newly created definition.
            var group = definitionFile.Groups.get_Item(groupName) ?? definitionFile.Groups.Create(groupName);
            var definition = group.Definitions.get_Item(paramName)
                ?? group.Definitions.Create(new ExternalDefinitionCreationOptions(paramName, ParameterType.Text) { Visible = isVisible });

            var doc = uiApp.ActiveUIDocument.Document;
            var categorySet = uiApp.Application.Create.NewCategorySet();
            // The binding covers this one category only.
            categorySet.Insert(doc.Settings.Categories.get_Item(bic));
            Binding binding = isInstance
                ? (Binding)uiApp.Application.Create.NewInstanceBinding(categorySet)
                : uiApp.Application.Create.NewTypeBinding(categorySet);
            // Insert does not replace an existing binding, so ReInsert is needed to change the
            // category or the instance/type kind. Revit requires an open transaction on the
            // document here.
            if (doc.ParameterBindings.Contains(definition))
                doc.ParameterBindings.ReInsert(definition, binding, BuiltInParameterGroup.PG_DATA);
            else
                doc.ParameterBindings.Insert(definition, binding, BuiltInParameterGroup.PG_DATA);
        }
    }
}
