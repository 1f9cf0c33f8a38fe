/*
 * Turns each DataTable row into a new T by matching public properties to columns. A property reads
 * the column named by its XcDisplayName attribute, or its own name when it has none. Values are
 * coerced by property type (int, nullable int, double, nullable double, XcListViewValue, string)
 * before SetValue. DBNull cells, absent columns and read-only properties keep whatever the T
 * constructor set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.UI.ElemDataub
{
    /// <summary>
    /// 此类的作用为转换datatable 简单的实体类列表
    /// </summary>
    public class ConvertModel
    {

        #region datatable转换为实体类
        /// <summary>
        /// 将datable转换为实体类列表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static IList<T> ConvertToList<T>(DataTable dt) where T : new()  // new() 指的无参构造函数,用于创建默认无参构造函数的类型
        {
            // 定义集合    
            var ts = new List<T>();

            // 获得此模型的类型   
            var type = typeof(T);
            string tempName;
            foreach (DataRow dr in dt.Rows)
            {
                // A fresh T is made for each row, so rows never share an instance; the property
                // list is fetched again for each row.
                var t = new T();
                // 获得此模型的公共属性      
                var proInfoArray = type.GetProperties();
                foreach (var proInfo in proInfoArray)
                {

                    tempName = proInfo.Name;
                    // The last XcDisplayName seen supplies the name. An attribute with IsShow
                    // false still renames the property but ends the scan, and the property is
                    // still filled if that column exists.
                    foreach (var customAttribute in proInfo.GetCustomAttributes(true))
                    {
                        if (customAttribute is XcDisplayName)
                        {
                            tempName = ((XcDisplayName)customAttribute).DisplayName;
                            if (((XcDisplayName)customAttribute).IsShow == false)
                            {
                                break;
                            }
                        }
                    }
                    //检查DataTable是否包含此列    
                    if (dt.Columns.Contains(tempName))
                    {
                        // 判断此属性是否有Setter      
                        if (!proInfo.CanWrite)
                            continue;                  //该循环后的代码将不会被执行，继续执行下一次循环。
                        object value = dr[tempName];   // dt.Columns.Contains(tempName)为TRUE时 ，根据列名查找对应行的数据值
                        if (value != DBNull.Value)     //DBNull表示数据不存在，是什么也没有，不等于空
                        {
                            var pp = proInfo.PropertyType; //判断对象某字段（属性名与tempName对应）的类型
                            var ppp = pp.IsPrimitive;      // 获取该type值是否表示 .NET Framework 基元类型 之一。
                            bool isInt32 = pp == typeof(System.Int32);
                            if (isInt32)
                            {
                                System.Int32 result;
                                // TryParse leaves 0 on failure, so a cell such as "abc" or "3.5"
                                // sets an int property to 0 instead of throwing.
                                System.Int32.TryParse(value + "", out result);
                                value = result;
                            }
                            else if (pp == typeof(Nullable<Int32>))
                            {
                                Int32 result;
                                Int32.TryParse(value + "", out result);
                                // The nullable int path behaves the same way: unparsable text
                                // gives 0, not null.
                                value = result;
                            }
                            else if (ppp && !dt.Columns[tempName].DataType.IsPrimitive)
                            {//该类型是一个值类型，且它是一个非.NET Framework 基元类型
                                // Other primitive properties fed from a non-primitive column, such
                                // as a decimal or string column into a float, go through
                                // Convert.ChangeType, which throws if the value cannot convert.
                                value = Convert.ChangeType(value, proInfo.PropertyType);
                            }
                            // This if has no braces, so it governs only the double block below it.
                            // A double or nullable double property is re-parsed from text only
                            // when its type is assignable from the column's type.
                            if (proInfo.PropertyType.IsAssignableFrom(dt.Columns[tempName].DataType))

                            // 判断value为double类型
                            if (proInfo.PropertyType == typeof(System.Double))
                            {
                                double result;
                                double.TryParse(value + "", out result);
                                value = result;
                            }
                            else if (proInfo.PropertyType == typeof(Nullable<Double>))
                            {
                                double result;
                                double.TryParse(value + "", out result);
                                value = result;
                            }

                            // XcListViewValue类型
                            if (proInfo.PropertyType == typeof(XcListViewValue))
                            {
                                XcListViewValue xc = new XcListViewValue();
                                // XcListViewValue properties get the cell text wrapped as the
                                // Value of a new instance.
                                xc.Value = dr[tempName].ToString();
                                value = xc;
                            }

                            if (proInfo.PropertyType == typeof(String))
                            {
                                // String properties always get the cell's ToString, whatever the
                                // column type; for example, 12.5 becomes "12.5".
                                value = dr[tempName].ToString();
                            }
                            proInfo.SetValue(t, value, null);//如果 该type值表示 .NET Framework 基元类型之一，赋值
                        }
                    }
                }

                ts.Add(t);
            }

            return ts;
        }
        #endregion
    }
}
