namespace RENLATIA.Common.Revit
{
    /// <summary>
    /// 参数设置：参数名、参数类型与所属类别（枚举名文字）
    /// </summary>
    public class ST_ParameterObjectClass
    {
        /// <summary>
        /// 参数名
        /// </summary>
        public string ParameterName { get; set; }

        /// <summary>
        /// 参数类型，ParameterType 的枚举名，如 "Text"
        /// </summary>
        public string ParameterTypeString { get; set; }

        /// <summary>
        /// 所属类别，BuiltInCategory 的枚举名，如 "OST_Walls"
        /// </summary>
        public string BuiltInCategoryString { get; set; }
    }
}
