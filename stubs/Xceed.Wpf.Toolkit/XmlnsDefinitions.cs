// Stand-in of the Xceed toolkit's XAML namespace mapping: the toolkit's xmlns names the property grid.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit.PropertyGrid")]
