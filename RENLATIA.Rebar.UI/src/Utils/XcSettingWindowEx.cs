using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.UI.Utils
{
    /// <summary>
    /// Small helpers of the settings window's lists and pages.
    /// </summary>
    public static class XcSettingWindowEx
    {
        /// <summary>
        /// Runs the action on each item in order.
        /// </summary>
        public static void Each<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (T item in items)
            {
                action(item);
            }
        }

        /// <summary>
        /// The items ordered by their Name property (as text); items whose type has no Name keep
        /// their order.
        /// </summary>
        public static ObservableCollection<T> OrderByName<T>(this IEnumerable<T> items)
        {
            var name = typeof(T).GetProperty("Name");
            return new ObservableCollection<T>(name == null ? items : items.OrderBy(i => Convert.ToString(name.GetValue(i))));
        }

        /// <summary>
        /// The element of that name inside the given one (on any of its pages), or null.
        /// </summary>
        public static DependencyObject FindChild(this DependencyObject parent, string name)
        {
            return LogicalTreeHelper.FindLogicalNode(parent, name);
        }

        /// <summary>
        /// Marks a node list's item as the one chosen, with a border, and takes the mark away.
        /// </summary>
        public static void SetBorderThicknessBinding(this ListBoxItem item)
        {
            item.BorderThickness = new Thickness(2);
        }

        public static void ClearBorderThicknessBinding(this ListBoxItem item)
        {
            item.ClearValue(Control.BorderThicknessProperty);
        }

        /// <summary>
        /// The address of the drawing a node list's item shows, or null when it shows none.
        /// </summary>
        public static Uri GetImageSourcePath(this ListBoxItem item)
        {
            return ((item.Content as Image)?.Source as BitmapImage)?.UriSource;
        }

        /// <summary>
        /// The drawings of the node a node list's item stands for (kept in its Tag).
        /// </summary>
        public static XcNodeItems GetNodeItemsData(this ListBoxItem item)
        {
            return item.Tag as XcNodeItems;
        }
    }
}
