/*
 * Holds mutable static label strings for the section category, type, sub-type and variable-section
 * header. SectionParamType and VariableSection are rebuilt from VAR_SECTION_END_TAG on every read,
 * so reassigning that field changes both.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section.Factory
{
    /// <summary>
    ///     typeno,type 表示的截面属性名称
    /// </summary>
    public class PropertyString
    {


        /// <summary>
        /// 截面类型名称
        /// </summary>
        /// <remarks>可根据特性自动修改</remarks>
        public static string Categoty = "Standard";

        public static string Type = "W形";

        /// <summary>
        /// SectionFactory.CreateDataInfo copies this value into the SType of every SectionDataInfo
        /// it builds.
        /// </summary>
        public static string SType = "W形[WHL]2";

        /// <summary>
        /// 变截面属性开始行标签
        /// </summary>
        public static string VAR_SECTION_END_TAG = "变截面属性";

        /// <summary>
        /// 变截面属性开始行提示文字
        /// </summary>
        public static string SectionParamType => $"**********{VAR_SECTION_END_TAG}**********";
        /// <summary>
        /// Produces "Variable=" followed by the tag framed by ten asterisks on each side.
        /// </summary>
        public static string VariableSection => $"Variable={SectionParamType}";
    }
}
