// Stand-in of the Xceed property grid editor of the same name. Only named in [Editor] attributes
// here; the grid that would show it is not part of the stand-in, so it holds no members.
namespace Xceed.Wpf.Toolkit.PropertyGrid.Editors
{
    public class CheckBoxEditor
    {
    }
}
