/*
 * Adds shared-parameter definitions to the active document, binds them as instance parameters to
 * categories, reads element parameter values and finds a cast-in-place concrete material.
 * AddParameters reads the parameter settings and drops those already bound to their category. It
 * groups the rest by parsed category and then by parsed parameter type, and passes each group's
 * names to AddParamName inside one transaction that it opens and commits. AddParamName opens no
 * transaction of its own, so any other caller must already have one running. The two public
 * GetParamValue overloads share one private reader that converts by storage type.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace RENLATIA.Common.Revit
{
    /// <summary>
    /// 项目参数工具
    /// </summary>
    public static class XcParameterUtilitys
    {
        /// <summary>
        /// 添加模型参数名
        /// </summary>
        /// <param name="cmdData"></param>
        /// <param name="nameList"></param>
        /// <param name="bic"></param>
        /// <param name="paramType"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AddParamName(ExternalCommandData cmdData, List<string> nameList, BuiltInCategory bic, ParameterType paramType, bool isVisible)
        {
            // The document and the application both come from cmdData, so this only works while a
            // document is active in the UI.
            var doc = cmdData.Application.ActiveUIDocument.Document;

            // cat.Name is used as the description for new definitions, so the category must
            // resolve in this document.
            var cat = doc.Settings.Categories.get_Item(bic);
            // Every binding made here goes into the Data parameter group.
            var pbgf = BuiltInParameterGroup.PG_DATA;
            //新建共享参数文件，如果存在，则打开
            var autoSharedFile = new XcGeneralUtilitys().CreateSharedParameterFileAndSave(cmdData.Application, nameList);
            // The shared parameter file is opened again for each name, and OpenSharedParameterFile
            // returns null when no file is set, so the file created above must be the current one.
            foreach (var name in nameList)
            {
                //创建定义文件
                var definitionFile = cmdData.Application.Application.OpenSharedParameterFile();
                var groups = definitionFile.Groups;
                DefinitionGroup group;
                // When the file has no groups, a group named "DEGr" is created; otherwise new
                // definitions go into whichever group comes first.
                if (groups.IsEmpty) group = groups.Create("DEGr");
                else group = groups.Cast<DefinitionGroup>().First();

                // An existing definition with the same name is reused, and its type and visibility
                // are kept.
                Definition definitionElec = group.Definitions.get_Item(name);

                if (definitionElec == null)
                {
                    // paramType applies to every name in this call, which is why callers group
                    // names by type.
                    var definitionCreationOptions = new ExternalDefinitionCreationOptions(name, paramType);

                    //为参数定义添加说明
                    definitionCreationOptions.Description = cat.Name;
                    // Visible controls whether users can see the parameter in the Revit UI.
                    definitionCreationOptions.Visible = isVisible;

                    definitionElec = group.Definitions.Create(definitionCreationOptions);
                }

                // The bindings are read again on each pass, so a category inserted for one name is
                // already present for the next.
                var instanceBinding = XcSettingUtilitys.GetInstanceBindings(cmdData.Application.ActiveUIDocument.Document);
                var categorySet = instanceBinding.Categories;
                // The current category set is extended, so categories already bound stay bound.
                if (!instanceBinding.Categories.Contains(cat))
                {
                    categorySet.Insert(cat);
                }
                // An instance binding: the commands read and write these parameters on the elements.
                instanceBinding = doc.Application.Create.NewInstanceBinding(categorySet);

                //添加绑定过程
                var projectBind = doc.ParameterBindings;

                // ReInsert is used when the definition is already bound, because Insert would fail
                // for a definition that already exists.
                if (projectBind.Contains(definitionElec))
                    projectBind.ReInsert(definitionElec, instanceBinding, pbgf);
                else
                    projectBind.Insert(definitionElec, instanceBinding, pbgf);
            }

        }
        /// <summary>
        /// 删除项目参数
        /// </summary>
        /// <param name="doc"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DeleteParameters(Document doc)
        {
            // An empty category array is passed, so which parameters get deleted depends on how
            // GetProjectParametersNames treats no categories.
            foreach (var pp in XcCollectorUtilitys.GetProjectParametersNames(doc, new List<BuiltInCategory>().ToArray()).ToList())
            {
                // A new XcCollectorUtilitys is built for each parameter that is deleted.
                new XcCollectorUtilitys(doc).DeleteProjectParameters(pp);
            }
        }
        /// <summary>
        /// 按参数设置添加项目参数：只添加文档中尚未绑定到其类别的参数，在一个事务中
        /// </summary>
        /// <param name="commandData"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AddParameters(ExternalCommandData commandData)
        {
            var doc = commandData.Application.ActiveUIDocument.Document;
            // This Enum.Parse has no catch, so an unknown category string throws here, before the
            // transaction starts and before the tolerant parse below.
            var paraList = XcSettingUtilitys.ReadParameterSetting().Where(o => !XcCollectorUtilitys.GetProjectParametersNames(doc, new[] { (BuiltInCategory)System.Enum.Parse(typeof(BuiltInCategory), o.BuiltInCategoryString) }).Contains(o.ParameterName)).ToList();
            if (paraList.Count == 0)
            {
                // The early return comes before Start, so no empty transaction is created.
                return;
            }
            // One transaction covers every AddParamName call, and its name is what appears in the
            // undo list.
            var transaction = new Transaction(doc, "添加项目参数");
            transaction.Start();
            // bicList keeps the order of paraList, and the pairing below relies on that.
            var bicList = paraList.Select(o =>
            {
                try
                {
                    // A category string that does not parse becomes INVALID instead of throwing.
                    return (BuiltInCategory)System.Enum.Parse(typeof(BuiltInCategory), o.BuiltInCategoryString);
                }
                catch
                {
                    return BuiltInCategory.INVALID;
                }
            }).ToList();
            // Each parsed category is paired by index with the setting it came from.
            var bicAndPara = bicList.Select((bic, i) => new
            {
                BuiltInCategory = bic,
                ST_ParameterObject = paraList[i]
            }).ToList();

            // Settings are grouped by category, and each parameter setting stays paired with its
            // parsed category by index.
            var bicFaList = new ObservableCollection<BuiltInCategory>(bicList.Distinct());
            // Example: settings Walls A, Floors B and Walls C give Walls with A and C, then Floors
            // with B, in order of first appearance.
            var faAndStList = bicFaList.Select((bic, i) => new
            {
                BuiltInCategory = bic,
                lstST_ParameterObjectClass = (from o in bicAndPara
                                              where o.BuiltInCategory == bic
                                              select o.ST_ParameterObject).ToList()
            });
            foreach (var faAndSt in faAndStList)
            {
                var builtInCategory = faAndSt.BuiltInCategory;
                // An unparsable type string becomes ParameterType.Invalid, and its names are still
                // passed to AddParamName under that key.
                var paramList = faAndSt.lstST_ParameterObjectClass.Select(o =>
                {
                    try
                    {
                        return (ParameterType)System.Enum.Parse(typeof(ParameterType), o.ParameterTypeString);
                    }
                    catch
                    {
                        return ParameterType.Invalid;
                    }
                }).ToList();
                // paddedNames keeps the index order of paramList, so name i still pairs with type
                // i in the grouping below.
                var paddedNames = faAndSt.lstST_ParameterObjectClass.Select((param, i) =>
                {
                    var text = param.ParameterName;
                    // The number in a name is padded to two digits, for example "Bar3" becomes
                    // "Bar03". Replace changes every copy of that number text in the name.
                    if (text.ContainsNumber())
                    {
                        // int.Parse reads the digits that ToNumberString extracts from the name.
                        var number = int.Parse(text.ToNumberString());
                        // Numbers from 10 up are replaced with their own text, so those names stay
                        // the same.
                        text = number <= 9 ? text.Replace(number.ToString(), string.Format("0{0}", number)) : text.Replace(number.ToString(), string.Format("{0}", number));
                    }
                    return text;
                }).ToList();
                // 同一类别的参数按其类型分组添加
                foreach (var typeGroup in paddedNames.Select((name, i) => new { Name = name, Type = paramList[i] }).GroupBy(o => o.Type))
                {
                    // AddParamName runs once per type group, so the shared parameter file is
                    // created or opened once per group.
                    XcParameterUtilitys.AddParamName(commandData, typeGroup.Select(o => o.Name).ToList(), builtInCategory, typeGroup.Key, true);
                }
            }
            transaction.Commit();
        }

        /// <summary>
        /// 内置参数的值：按参数的存储类型读出再转为 T；没有该参数时为 default(T)
        /// </summary>
        public static T GetParamValue<T>(this Element elem, BuiltInParameter bip)
        {
            // The null-conditional call means a null element yields default(T), the same as a
            // missing parameter.
            return GetParamValue<T>(elem?.get_Parameter(bip));
        }

        /// <summary>
        /// 该名称参数的值：按参数的存储类型读出再转为 T；没有该参数时为 default(T)
        /// </summary>
        public static T GetParamValue<T>(this Element elem, string paramName)
        {
            return GetParamValue<T>(elem?.LookupParameter(paramName));
        }

        /// <summary>
        /// Reads the value by storage type first, then converts it to T.
        /// </summary>
        private static T GetParamValue<T>(Parameter param)
        {
            if (param == null)
            {
                return default(T);
            }
            object value;
            switch (param.StorageType)
            {
                case StorageType.Double:
                    value = param.AsDouble();
                    break;
                case StorageType.Integer:
                    value = param.AsInteger();
                    break;
                case StorageType.String:
                    value = param.AsString();
                    break;
                case StorageType.ElementId:
                    value = param.AsElementId();
                    break;
                // StorageType.None and any other storage type give default(T).
                default:
                    return default(T);
            }
            // When the stored value already is a T, for example a Double read as double, it is
            // returned without conversion.
            if (value is T result)
            {
                return result;
            }
            // Other types go through Convert.ChangeType with invariant culture; for example, an
            // Integer of 5 read as string gives "5", and a null string gives default(T).
            return value == null ? default(T) : (T)Convert.ChangeType(value, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 逐项读取参数文字：先取内置参数，没有或为空时取同序号的命名参数；都没有时为 ""
        /// </summary>
        public static string[] GetStringParametersValue(this Element elem, BuiltInParameter[] bbParamName, string[] strParamName)
        {
            // The result length follows bbParamName; strParamName may be shorter, and indices past
            // its end get no named fallback.
            var result = new string[bbParamName.Length];
            for (int i = 0; i < bbParamName.Length; i++)
            {
                string value = GetParamString(elem.get_Parameter(bbParamName[i]));
                // The named parameter is tried only when the built-in value is null or empty.
                if (string.IsNullOrEmpty(value) && i < strParamName.Length)
                {
                    value = GetParamString(elem.LookupParameter(strParamName[i]));
                }
                result[i] = value ?? "";
            }
            return result;
        }

        private static string GetParamString(Parameter param)
        {
            if (param == null)
            {
                return null;
            }
            // Non-string parameters give their formatted display text, which can be null, and the
            // caller turns null into "".
            return param.StorageType == StorageType.String ? param.AsString() : param.AsValueString();
        }

        /// <summary>
        /// 得到混凝土材质
        /// </summary>
        public static Material SetConMaterial(Document doc)
        {
            var conList = new List<string>();
            // The single entry "土" is the filter text passed to GetFilterCategoryMaterial.
            conList.Add("土");
            var filtertCategoryElement = new XcFilter().GetFilterCategoryMaterial(conList);

            // Only elements that pass the material filter are collected, and OfType then keeps the
            // Material instances among them.
            var elements = new FilteredElementCollector(doc).WherePasses(filtertCategoryElement).ToElements();
            // The first material whose name contains both substrings is returned. First throws
            // when none matches.
            var materials = elements.OfType<Material>().Where(mat => mat.Name.Contains("混凝土") && mat.Name.Contains("现场浇注")).ToList();

            return materials.First();
        }
    }
}
