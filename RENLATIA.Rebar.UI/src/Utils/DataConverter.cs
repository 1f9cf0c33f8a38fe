using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using RENLATIA.Rebar.UI.FenleVio;

namespace RENLATIA.Rebar.UI.Utils
{
    /// <summary>
    /// Turns a settings object's properties into property-grid rows.
    /// </summary>
    public static class DataConverter
    {
        /// <summary>
        /// Adds one row a property, in the given group: the property's name and value and the
        /// description its attribute gives.
        /// Properties marked not browsable give no row.
        /// </summary>
        public static void BindingPropertyToUi(object obj, PropertyInfo[] properties, string group,
            ObservableCollection<RichItemViewModel> items)
        {
            foreach (PropertyInfo property in properties)
            {
                if (property.GetCustomAttribute<BrowsableAttribute>()?.Browsable == false || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                string description = property.GetCustomAttribute<DescriptionAttribute>()?.Description ?? "";
                items.Add(new RichItemViewModel(group, property.Name, property.GetValue(obj), description));
            }
        }
    }
}
