/*
 * An attribute that may appear several times on a class or property, each one carrying a type in
 * SydeTroPropType.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 截面类型绑定的属性值类型
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true)]
    public sealed class BindingXcPropertyAttribute : Attribute
    {
        public Type SydeTroPropType { get; set; }
    }
}
