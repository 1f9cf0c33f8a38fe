// Stand-in of the Xceed property grid (library not served): a plain WPF control that lists the
// browsable properties of the selected object as rows and raises the grid's two events.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit.PropertyGrid
{
    public class PropertyGrid : Control
    {
        public static readonly DependencyProperty SelectedObjectProperty = DependencyProperty.Register(
            "SelectedObject", typeof(object), typeof(PropertyGrid), new PropertyMetadata(null, OnSelectedObjectChanged));

        public static readonly RoutedEvent PropertyValueChangedEvent = EventManager.RegisterRoutedEvent(
            "PropertyValueChanged", RoutingStrategy.Bubble, typeof(PropertyValueChangedEventHandler), typeof(PropertyGrid));

        public static readonly RoutedEvent SelectedPropertyItemChangedEvent = EventManager.RegisterRoutedEvent(
            "SelectedPropertyItemChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<PropertyItemBase>), typeof(PropertyGrid));

        private readonly List<PropertyItem> _properties = new List<PropertyItem>();
        private PropertyItemBase _selectedPropertyItem;

        public object SelectedObject
        {
            get { return GetValue(SelectedObjectProperty); }
            set { SetValue(SelectedObjectProperty, value); }
        }

        public IList<PropertyItem> Properties
        {
            get { return _properties; }
        }

        public bool ShowSearchBox { get; set; }

        public bool ShowSortOptions { get; set; }

        public bool ShowTitle { get; set; }

        public PropertyItemBase SelectedPropertyItem
        {
            get { return _selectedPropertyItem; }
            set
            {
                PropertyItemBase old = _selectedPropertyItem;
                _selectedPropertyItem = value;
                RaiseEvent(new RoutedPropertyChangedEventArgs<PropertyItemBase>(old, value, SelectedPropertyItemChangedEvent));
            }
        }

        public event PropertyValueChangedEventHandler PropertyValueChanged
        {
            add { AddHandler(PropertyValueChangedEvent, value); }
            remove { RemoveHandler(PropertyValueChangedEvent, value); }
        }

        public event RoutedPropertyChangedEventHandler<PropertyItemBase> SelectedPropertyItemChanged
        {
            add { AddHandler(SelectedPropertyItemChangedEvent, value); }
            remove { RemoveHandler(SelectedPropertyItemChangedEvent, value); }
        }

        private static void OnSelectedObjectChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PropertyGrid grid = (PropertyGrid)d;
            grid._properties.Clear();
            if (e.NewValue == null)
                return;
            foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(e.NewValue))
            {
                if (descriptor.IsBrowsable)
                    grid._properties.Add(new PropertyItem(e.NewValue, descriptor));
            }
        }
    }
}
