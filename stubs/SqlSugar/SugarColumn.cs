// Stand-in of SqlSugar's SugarColumn attribute (the SqlSugar ORM is not served): IsJson keeps a
// property that is not of a plain type (a list, an object) in its column as JSON text.
using System;

namespace SqlSugar
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SugarColumn : Attribute
    {
        public bool IsJson { get; set; }
    }
}
