// Stand-in of the Xceed property grid class of the same name: one value and what is shown for it
// (a text, or an image where the callers pass one).
namespace Xceed.Wpf.Toolkit.PropertyGrid.Attributes
{
    public class Item
    {
        public object DisplayName { get; set; }

        public object Value { get; set; }
    }
}
