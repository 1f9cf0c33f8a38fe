using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// One per property; PropertyName returns the inherited DisplayName.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class SectionPropertyAttribute : System.ComponentModel.DisplayNameAttribute
    {
        public string PropertyName
        {
            get { return base.DisplayName; }
        }

        /// <summary>
        /// 名称列表
        /// </summary>
        public string[] PropertyNames { get; private set; }

        /// <summary>
        /// 截面类型表中的列位置
        /// </summary>
        public int Index { get; private set; }

        /// <summary>
        /// 获取或设置匹配标志
        /// </summary>
        public bool IsMatch { get; set; }
    }
}
