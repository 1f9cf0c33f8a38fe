/*
 * Marker attribute for properties; it may be applied several times and derived members do not
 * inherit it.
 */
using System;

namespace LoginApplication
{
    /// <summary>
    /// 该特性表示该属性对应的是注册表键，进行序列化时将忽略该属性。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    sealed class NotKeyAttribute : Attribute
    {
        public NotKeyAttribute() { }
    }
}
