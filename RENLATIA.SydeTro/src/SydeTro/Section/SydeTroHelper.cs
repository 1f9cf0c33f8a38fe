using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 构件类别与截面类型的对照
    /// </summary>
    public static class SydeTroHelper
    {
        public static class SydeTroTypeHelper
        {
            /// <summary>
            /// The section type of the same name as the category; throws ArgumentException for a
            /// category that has none.
            /// </summary>
            public static XcSectionType GetXcSectionTypeFromType(Category category)
            {
                return (XcSectionType)Enum.Parse(typeof(XcSectionType), category.ToString());
            }
        }
    }
}
