/*
 * Central registry and converter for section types. DicNameToData is keyed by display name, and a
 * reverse map keyed by CLR type is filled lazily from it. ToString and IsEqual reflect over
 * properties marked with SectionPropertyAttribute to build a semicolon-joined signature.
 * CreateInstance and CreateDataInfo convert between SectionBase objects and SectionDataInfo
 * name/value lists, using the property list registered for each type. Every conversion indexes
 * DicNameToData by name and throws on a missing key, so the registry must be filled before any
 * lookup.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro;
using System.Collections;

namespace RENLATIA.SydeTro.Section.Factory
{
    public static class SectionFactory
    {

        public static IDictionary<string, SectionData> DicNameToData;

        private static IDictionary<System.Type, SectionData> DicTypeToData;

        private static string _SectionTypeName;

        static SectionFactory()
        {
            // A static constructor runs once per type, so both maps start out empty here.
            if (DicNameToData != null) return;

            DicNameToData = new Dictionary<string, SectionData>();
            DicTypeToData = new Dictionary<Type, SectionData>();
        }

        /// <summary>
        /// 获取截面字符串方案
        /// </summary>
        public static string GetSectionStringScheam()
        {
            _SectionTypeName = "截面实现类型";
            var sb = new StringBuilder();
            sb.AppendLine($"[{_SectionTypeName}]");

            foreach (var p_kvp in DicNameToData)
            {
                var strName = p_kvp.Key;
                var value = p_kvp.Value;
                // Each output line reads Name=SectionType;Categoty=...;alias=Name followed by one
                // type=alias for each alias. Enum.GetName yields null when Index matches no
                // Category member, which leaves just "Categoty=".
                var lstNames = new List<string>
                {
                    "Categoty="+Enum.GetName(typeof(Category),value.Index),
                    "alias="+strName
                };
                // Throws if the entry's Alias is null.
                foreach (var p_item in value.Alias)
                {
                    lstNames.Add("type="+ p_item);
                }
                sb.AppendLine(strName + "=" + value.SectionType + ";" + string.Join(";", lstNames));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 将截面属性使用字符串表示（使用反射）
        /// </summary>
        /// <remarks>使用反射从截面实现类中动态获取属性</remarks>
        /// <param name="obj">截面，除外左右翼反冗余</param>
        /// <param name="includePropertyName">是否包含属性名称（特殊）</param>
        public static string ToString(SectionBase obj, bool includePropertyName = true)
        {
            if (obj == null) return string.Empty;
            var secType = obj.GetType();
            var lstValues = new List<string> { secType.Name };
            // Fields appear in whatever order GetProperties yields them. Only properties carrying
            // SectionPropertyAttribute, including inherited ones, are included.
            foreach (var refProperty in secType.GetProperties())
            {
                if (!refProperty.IsDefined(typeof(SectionPropertyAttribute), true)) continue;
                // InvariantCulture keeps the decimal point: 2.5 prints as "2.5" under any locale.
                // A null value becomes an empty string.
                var value = Convert.ToString(refProperty.GetValue(obj), CultureInfo.InvariantCulture);
                // With names the field reads "H=2.5"; without names it reads just "2.5".
                lstValues.Add(includePropertyName ? refProperty.Name + "=" + value : value);
            }
            return string.Join(";", lstValues);
        }

        /// <summary>
        /// 比较两种截面是否相同
        /// </summary>
        public static bool IsEqual(SectionBase obj1, SectionBase obj2)
        {
            // The null check runs before the reference check, so two nulls compare as not equal.
            if (obj1 == null || obj2 == null)
                return false;
            if (ReferenceEquals(obj1, obj2)) return true;
            // Compares the value-only signatures. Each signature starts with the class name, so
            // different types with the same values differ.
            return ToString(obj1, false) == ToString(obj2, false);
        }

        /// <summary>
        /// 获取类型名称
        /// </summary>
        public static string GetTypeName(SectionBase section)
        {
            var type = section.GetType();
            return GetTypeNameInner(type);
        }

        /// <summary>
        /// 从截面类型获取截面类型名称
        /// </summary>
        public static string GetTypeNameInner(System.Type sectionType)
        {
            // On a cache miss, scans the name map for the first entry with a matching SectionType
            // and caches it. If nothing matches, the indexer below throws KeyNotFoundException.
            if (!DicTypeToData.ContainsKey(sectionType))
            {
                foreach (var p_kvp in DicNameToData)
                {
                    if (p_kvp.Value.SectionType != sectionType) continue;
                    DicTypeToData[sectionType] = p_kvp.Value;
                    break;
                }
            }
            var typeName = DicTypeToData[sectionType].TypeName;
            if (string.IsNullOrWhiteSpace(typeName))
            {
                // Falls back to the CLR class name when the registered TypeName is blank.
                typeName = sectionType.Name;
            }
            return typeName;
        }

        /// <summary>
        /// 从截面字符串创建截面对象
        /// </summary>
        private static SectionBase GetSectionBase(SectionDataInfo dataInfo, string strType)
        {
            // The registered type must have a public parameterless constructor.
            var obj = Activator.CreateInstance(DicNameToData[dataInfo.Type].SectionType) as SectionBase;
            var secType = obj.GetType();
            foreach (var p_prop in DicNameToData[dataInfo.Type].Props)
            {
                //获取属性值
                var refProperty = secType.GetProperty(p_prop.Name);
                if (refProperty != null)
                {
                    // Find returns null for a name that is not present, which makes .Value throw.
                    // A value that is not a boxed double becomes null, and a null double? stays
                    // null through the arithmetic below.
                    var value = dataInfo.Find(p_prop.Name).Value as double?;

                    // Meter values are divided by 100 here; for example, 250 becomes 2.5.
                    if (p_prop.PropertyUnit == PropertyUnit.Meter)
                        value /= 100;

                    // The name match ignores case. A per-length weight is multiplied by the new
                    // instance's Length, so 30 with Length 4 becomes 120.
                    if (p_prop.Name.ToLower() == "shareweight")
                        value *= obj.Length;

                    refProperty.SetValue(obj, value);
                }
                // Material is assigned inside the loop, so it stays unset when the type has no
                // registered properties.
                obj.Material = dataInfo.Type;
            }
            return obj;
        }

        /// <summary>
        /// 根据截面对象构建截面字符串
        /// </summary>
        private static void FillDataInfo(SectionDataInfo dataInfo, SectionBase objBase, string strPropValueToString = null)
        {
            foreach (var p_prop in DicNameToData[dataInfo.Type].Props)
            {
                var name = p_prop.Name;
                // Every registered name must exist as a public property on the section class, or
                // GetProperty returns null and GetValue throws.
                var value = objBase.GetType().GetProperty(name).GetValue(objBase);

                if (p_prop.Name.ToLower() == "shareweight")
                    value = (double)value / objBase.Length;

                //添加属性
                dataInfo.Add(p_prop.Names, value);
            }
            // A property named by PropertyString.Categoty must be among those added, or Find
            // returns null and this line throws. The value stored is the category's name as text.
            dataInfo.Find(PropertyString.Categoty).Value = Enum.GetName(typeof(Category), dataInfo.Category);
        }

        /// <summary>
        /// 构建截面
        /// </summary>
        public static SectionBase CreateInstance(SectionDataInfo info)
        {
            return GetSectionBase(info, PropertyString.Type);
        }

        /// <summary>
        /// 获取截面属性对象对象
        /// </summary>
        public static SectionDataInfo CreateDataInfo(SectionBase section)
        {
            // Object initializers assign in the order written, so the Type setter runs after
            // Category and replaces it with the registry's Index.
            var dic = new SectionDataInfo
            {
                Category = section.CategoryAt,
                Name = section.Name,
                Type = section.Material,
                SType = PropertyString.SType
            };
            FillDataInfo(dic, section);
            return dic;
        }
    }
}
