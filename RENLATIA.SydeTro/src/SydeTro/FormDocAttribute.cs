using System;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// Names a property on the element's property form: its title, the ST.ModelData key of the
    /// converter that shows it, and a flag.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class FormDocAttribute : Attribute
    {
        public FormDocAttribute(string name, string key, bool flag = false)
        {
            Name = name;
            Key = key;
            Flag = flag;
        }

        public string Name { get; }

        public string Key { get; }

        public bool Flag { get; }
    }
}
