// Stand-in of the Xceed property grid's row base of the same name: one row of the grid.
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit.PropertyGrid
{
    public abstract class PropertyItemBase : Control
    {
        /// <summary>The name the row shows for its property.</summary>
        public string DisplayName { get; set; }
    }
}
