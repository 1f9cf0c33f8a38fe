/*
 * An attribute that holds one Type, given to the constructor and fixed after that because its
 * setter is private.
 */
using System;

namespace RENLATIA.SydeTro.XcAttributes
{
    /// <summary>
    /// 枚举类型属性扩展
    /// </summary>
    public class ItemsSourceAttribute : Attribute
    {
        public Type Type { get; private set; }
        public ItemsSourceAttribute(Type type)
        {
            Type = type;
        }
    }
}
