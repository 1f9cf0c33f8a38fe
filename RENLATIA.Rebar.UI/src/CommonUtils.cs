/*
 * Gathers static helpers for the rebar UI: locating folders and files under the rebar calculation
 * directory, finding a tree node's parent, copying same-named properties between objects, and
 * turning a formula string into an expression by substituting dictionary values. Each public path
 * property calls its private finder. The finder joins a fixed relative path under
 * ResourceFilter.GetRebarCalculationDir() and returns an empty string when the target is absent.
 * The property then shows a warning box and returns the warning text instead of a path.
 * GetTransExpression hides bracketed parts behind "#n" keys it adds to the dictionary, splits the
 * rest with GetStrSplitResult, and swaps each token that is a key for its value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using System.Windows;
using Autodesk.Revit.DB;
using System.Data;
using RENLATIA.Rebar.UI.Model;
using System.Xml.Serialization;
using RENLATIA.Rebar.UI.ElemData;
using System.Windows.Resources;

namespace RENLATIA.Rebar.UI
{
    public static class CommonUtils
    {
        /// <summary>
        /// 钢筋形状文件路径
        /// </summary>
        public static string RebarShapePath
        {
            // A missing folder shows a warning box on every read and returns the warning text
            // itself, so the result is never empty. The finder runs again for the returned value,
            // so the folder is looked up twice per successful read.
            get
            {
                if (string.IsNullOrEmpty(GetRebarShapePath()))
                {
                    MessageBox.Show("RebarShape目录缺失，请检查！", "提示", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return "RebarShape目录缺失，请检查！";
                }
              
                   
                return GetRebarShapePath();
            }
        }

        /// <summary>
        /// 节点文件路径
        /// </summary>
        public static string NodePath
        {
            // This target is a file, Node.xml, rather than a folder.
            // PropertyNodeItem.GetDataSources passes it to DataSerializabler.XmlToObject, which
            // returns null for a path that does not exist, including the warning text returned
            // here.
            get
            {
                if (string.IsNullOrEmpty(GetNodePath()))
                {
                    MessageBox.Show("节点文件缺失，请检查！", "提示", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return "节点文件缺失，请检查！";
                }

                return GetNodePath();
            }
        }

        /// <summary>
        /// 构件图片文件路径
        /// </summary>
        public static string ElemPath
        {
            // Same pattern as RebarShapePath, for the folder of default element images.
            get
            {
                if (string.IsNullOrEmpty(GetElemPath()))
                {
                    MessageBox.Show("构件默认图片目录缺失，请检查！", "提示", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return "构件默认图片目录缺失，请检查！";
                }
                    
                return GetElemPath();
            }
        }

        /// <summary>
        /// 钢筋信息文件
        /// </summary>
        public static string RebarInfoPath
        {
            // Same pattern as RebarShapePath, for the xRebarInfo folder.
            get
            {
                if (string.IsNullOrEmpty(GetRebarInfoPath()))
                {
                    MessageBox.Show("xRebarInfo目录缺失，请检查！", "提示", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return "xRebarInfo目录缺失，请检查！";
                }

                return GetRebarInfoPath();
            }
        }

        /// <summary>
        /// 自定义钢筋库路径
        /// </summary>
        public static string CustomRebarInfoPath
        {
            // Relies on CustomRebarLibraryPath(), the only finder that also returns an empty
            // string when the calculation directory itself is empty.
            get
            {
                if (string.IsNullOrEmpty(CustomRebarLibraryPath()))
                {
                    MessageBox.Show("xCustomRebarLibrary目录缺失，请检查！", "提示", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return "xCustomRebarLibrary目录缺失，请检查！";
                }
                
                return CustomRebarLibraryPath();
            }
        }

        /// <summary>
        /// 钢筋形状文件路径
        /// </summary>
        /// <returns></returns>
        private static string GetRebarShapePath()
        {
            // The relative part uses backslashes, so the result is a Windows path of the form
            // <calculation directory>\计算规则\RebarShape.
            var executingPath = ResourceFilter.GetRebarCalculationDir();
            var dirPath = Path.Combine(executingPath, @"计算规则\RebarShape");

            // Directory.Exists is false both for a missing folder and for a path that names a
            // file, so either case yields the empty string that the property treats as missing.
            if (Directory.Exists(dirPath) == false)
                return "";

            return dirPath;
        }

        /// <summary>
        /// 节点文件路径
        /// </summary>
        /// <returns></returns>
        private static string GetNodePath()
        {
            var executingPath = ResourceFilter.GetRebarCalculationDir();
            var nodePath = Path.Combine(executingPath, @"计算规则\Node.xml");

            // File.Exists rather than Directory.Exists, because the target is the node XML file
            // itself.
            if (File.Exists(nodePath) == false)
                return "";

            return nodePath;
        }

        /// <summary>
        /// 构件图片文件路径
        /// </summary>
        /// <returns></returns>
        private static string GetElemPath()
        {
            var executingPath = ResourceFilter.GetRebarCalculationDir();
            var elemPath = Path.Combine(executingPath, @"计算规则\Image\Element");

            if (Directory.Exists(elemPath) == false)
                return "";

            return elemPath;
        }

        /// <summary>
        /// 钢筋信息文件
        /// </summary>
        /// <returns></returns>
        private static string GetRebarInfoPath()
        {
            var executingPath = ResourceFilter.GetRebarCalculationDir();
            
            var dirPath = Path.Combine(executingPath, @"计算规则\xRebarInfo");

            if (Directory.Exists(dirPath) == false)
                return "";

            return dirPath;
        }

        /// <summary>
        /// 自定义钢筋库路径
        /// </summary>
        /// <returns></returns>
        private static string CustomRebarLibraryPath()
        {
            var executingPath = ResourceFilter.GetRebarCalculationDir();
            // An empty calculation directory is caught before Path.Combine. Without this check,
            // Combine would return just the relative part, which would then be checked against the
            // current working directory.
            if (string.IsNullOrEmpty(executingPath))
                return "";

            var path = Path.Combine(executingPath, @"计算规则\xCustomRebarLibrary");
            return Directory.Exists(path) == false ? "" : path;
        }

        /// <summary>
        /// 获取对应ID节点的父节点（单层）
        /// </summary>
        /// <param name="nodeList"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static PropertyNodeItem GetParentItem(ObservableCollection<PropertyNodeItem> nodeList, Guid id)
        {
            // Only the direct children of each listed node are searched, not deeper levels. The
            // first node holding a child with the id is returned; null comes back when none does,
            // including for an empty list.
            PropertyNodeItem item = null;

            foreach (PropertyNodeItem node in nodeList)
            {
                bool isExit = node.Children.Any(x => x.Id == id);
                if (isExit)
                {
                    item = node;
                    break;
                }
            }

            return item;
        }

        /// <summary>
        /// 获取对应ID节点的父节点（单层）
        /// </summary>
        /// <param name="nodeList"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static PropertyNodeItem GetParentItem(List<PropertyNodeItem> nodeList, Guid id)
        {
            // Same one-level search as the ObservableCollection overload, over a List.
            PropertyNodeItem item = null;

            foreach (PropertyNodeItem node in nodeList)
            {
                bool isExit = node.Children.Any(x => x.Id == id);
                if (isExit)
                {
                    item = node;
                    break;
                }
            }

            return item;
        }


        #region 对象转换

        /// <summary>
        /// 对象映射转换，根据属性名直接赋值，在类型不同时会赋默认值
        /// </summary>
        /// <typeparam name="TOut">要转换类型</typeparam>
        /// <typeparam name="TIn">要被转换的类型</typeparam>
        /// <param name="tIn">要被转换的对象</param>
        /// <returns>转换后的对象</returns>
        public static TOut TransReflection<TIn, TOut>(TIn tIn)
        {
            // TOut needs a public parameterless constructor, because
            // Activator.CreateInstance<TOut> builds the result with it.
            TOut tOut = Activator.CreateInstance<TOut>();
            // The runtime type of tIn is read, not TIn, so properties declared on a derived class
            // are copied too. A null tIn fails here.
            var tInType = tIn.GetType();
            var tOutType = typeof(TOut);
            var Ins = tInType.GetProperties();
            var Outs = tOutType.GetProperties();
            PropertyInfo tmpIn = null;
            Ins.ToList().ForEach(In =>
            {
                // A property is copied only when the target has one with the same name and exactly
                // the same type. For example, an int Count is not copied to an int? Count, which
                // keeps its default value.
                if (Outs.Any(x => x.Name == In.Name && x.PropertyType == In.PropertyType))
                {
                    tmpIn = Outs.Single(x => x.Name == In.Name && x.PropertyType == In.PropertyType);
                    if (tmpIn != null)
                        tmpIn.SetValue(tOut, In.GetValue(tIn));
                }
            });
            return tOut;
        }
        #endregion

        #region 字符串截取算法

        public static string GetTransExpression(string str, SerializableDictionary<string, string> dicData)
        {
            // When the whole input is itself a key, its value is returned at once: a value holding
            // any digit is returned as is, and one with no digit is wrapped in “ ” quotes. For
            // example, key "d" with value "20" returns "20".
            if (dicData.TryGetValue(str, out var outStr))
            {
                if (outStr.Any(char.IsDigit))
                    return outStr;
                return "“" + outStr + "”";
            }

            str = str.Replace("而定", "");

            // First pass: a number divided by a bracket that opens with a digit has its bracket
            // contents stored under a new key "#0", "#1", and so on. The bracket and its
            // parentheses are then replaced by that key, so 1/(2+3) stores "2+3" as #0 and becomes
            // 1/#0.
            if (Regex.IsMatch(str, @"(\d+)\/\((\d+)(?:(.*?))\)"))
            {
                var strTemp = str;

                var icount = 0;
                // The loop ends because each replacement removes the matched parentheses, so the
                // next search finds the following bracket or nothing.
                while (true)
                {
                    var match_new = Regex.Match(strTemp, @"(\d+)\/\((\d+)(?:(.*?))(\))");
                    if (match_new.Success)
                    {
                        var bracketText = match_new.Groups[2].ToString() + match_new.Groups[3].ToString();
                        var placeholder = "#" + icount;
                        // dicData is the caller's dictionary, so keys added here stay in it after
                        // the call returns.
                        dicData.Add(placeholder, bracketText);

                        strTemp = strTemp.Replace("(" + bracketText + ")", placeholder);
                        icount = icount + 1;
                    }
                    else
                        break;
                }

                str = strTemp;
            }

            // Second pass: each remaining bracket without whitespace inside, such as (L500), loses
            // the letters L, H, B, C, D and α, leaving 500. If an entry already holds that value,
            // its key is reused; otherwise a new "#n" key is added, counted from 0 again.
            if (Regex.IsMatch(str, @"\((\S+)\)"))
            {
                var icount2 = 0;
                while (true)
                {
                    // Each round replaces the matched text with its key, so the next search moves
                    // on to the following bracket.
                    var match_new = Regex.Match(str, @"\((\S+)\)");
                    if (match_new.Success)
                    {
                        var bracketText = match_new.Groups[1].ToString()
                            .Replace("L", "").Replace("H", "").Replace("B", "").Replace("C", "").Replace("D", "").Replace("α","");

                        var placeholder = "";
                        if (dicData.Values.Contains(bracketText))
                            placeholder = dicData.FirstOrDefault(a => a.Value == bracketText).Key;
                        else
                        {
                            placeholder = "#" + icount2;
                            dicData.Add(placeholder, bracketText);
                            icount2 = icount2 + 1;
                        }

                        str = str.Replace(match_new.Value, placeholder);
                    }
                    else
                        break;
                }
            }

            // The text is split into tokens, and each token that is a key in dicData (a "#n" key
            // or a parameter name) is replaced by its value. For example, with L = 3000 and d =
            // 20, "L+d" splits into L, +, d and becomes 3000+20.
            var lstStr = GetStrSplitResult(str);
            for (var i = 0; i < lstStr.Count; i++)
            {
                var key = lstStr[i];
                if (dicData.TryGetValue(key, out var outValue))
                {
                    lstStr[i] = outValue;
                }
            }

            var calStr = string.Concat(lstStr);
            // Signs doubled by substitution are merged: +- becomes - and -- becomes +. For
            // example, "3000+#0" with #0 = "-50" splits into "3000+" and "#0", concatenates to
            // 3000+-50, and ends as 3000-50.
            if (calStr.Contains("+-"))
            {
                calStr = calStr.Replace("+-", "-");
            }
            if (calStr.Contains("--"))
            {
                calStr = calStr.Replace("--", "+");
            }

            return calStr;
        }

        /// <summary>
        /// 截取字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private static List<string> GetStrSplitResult(string str)
        {
            // Tokens are cut from the front. A "#n" key or a bracketed integer such as (-5) at the
            // start is one token. Otherwise, all text before the next "#n" key is one token, and
            // with no key ahead a single character is taken. Digits-only text is cut one character
            // at a time, so "120" gives 1, 2, 0, and an empty string gives an empty list.
            List<string> lstStr = new List<string>();

            while (true)
            {
                if (str.Length == 0) break;

                var remaining = str;

                if (Regex.IsMatch(str, @"\D"))
                {

                    var keyMatch = Regex.Match(remaining, @"#(\d+)");
                    var bracketMatch = Regex.Match(remaining, @"\((-?\d+)\)");

                    if (keyMatch.Success && keyMatch.Index == 0)
                    {
                        lstStr.Add(keyMatch.Value);

                        if (keyMatch.Length >= remaining.Length)
                            remaining = "";
                        else
                            remaining = remaining.Substring(keyMatch.Length);
                    }
                    else if (bracketMatch.Success && bracketMatch.Index == 0)
                    {
                        lstStr.Add(bracketMatch.Value);

                        if (bracketMatch.Length >= remaining.Length)
                            remaining = "";
                        else
                            remaining = remaining.Substring(bracketMatch.Length);
                    }
                    else
                    {
                        // For example, "x+#1" gives "x+" and then "#1", while "+L" with no key
                        // ahead gives + and then L.
                        var leadingText = !keyMatch.Success ? remaining.Substring(0, 1) : remaining.Substring(0, keyMatch.Index);
                        lstStr.Add(leadingText);

                        if (leadingText.Length >= remaining.Length)
                            remaining = "";
                        else
                            remaining = remaining.Substring(leadingText.Length);
                    }
                }
                else
                {
                    lstStr.Add(remaining.Substring(0, 1));

                    if (remaining.Length == 1)
                        remaining = "";
                    else
                        remaining = remaining.Substring(1);
                }

                str = remaining;
            }

            return lstStr;
        }

        #endregion

        #region 撤销重做命名

        /// <summary>
        /// Returns the file path of the document held in RENLATIA.Common.Helper.XcRevitGlobleData.
        /// Revit's Document.PathName is empty for a model that has never been saved.
        /// </summary>
        private static string CurrentModelPath()
        {
            return RENLATIA.Common.Helper.XcRevitGlobleData.Document.PathName;
        }

        #endregion

    }
}
