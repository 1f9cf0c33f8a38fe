using System;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// Marks a display-text property of a rebar result for the view model: a flag, its title and
    /// its description.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class ViewModelFieldAttribute : Attribute
    {
        public ViewModelFieldAttribute(bool flag, string name, string description)
        {
            Flag = flag;
            Name = name;
            Description = description;
        }

        public bool Flag { get; }

        public string Name { get; }

        public string Description { get; }
    }
}
