/*
 * Finds FrameworkElement descendants of a given type in a WPF visual tree, optionally filtered by
 * Name, by recursing with VisualTreeHelper. A null or empty name matches any element of the type.
 * GetChildObject returns the first match in depth-first pre-order, so a match inside an earlier
 * child's subtree beats a later sibling.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace RENLATIA.Rebar.UI.Utils
{
    public class XcWpfUIUtils
    {
        public static T GetChildObject<T>(DependencyObject obj, string name) where T : FrameworkElement
        {
            DependencyObject child = null;
            T grandChild = null;

            for (int i = 0; i <= VisualTreeHelper.GetChildrenCount(obj) - 1; i++)
            {
                child = VisualTreeHelper.GetChild(obj, i);

                if (child is T && (((T)child).Name == name | string.IsNullOrEmpty(name)))
                {
                    return (T)child;
                }
                else
                {
                    grandChild = GetChildObject<T>(child, name);

                    if (grandChild != null)
                    {
                        return grandChild;
                    }
                }
            }
            return null;
        }

        public static List<T> GetChildObjects<T>(DependencyObject obj, string name) where T : FrameworkElement
        {
            DependencyObject child = null;

            var childList = new List<T>();

            for (int i = 0; i <= VisualTreeHelper.GetChildrenCount(obj) - 1; i++)
            {
                child = VisualTreeHelper.GetChild(obj, i);

                if (child is T tobj && (tobj.Name == name | string.IsNullOrEmpty(name)))
                {
                    childList.Add(tobj);
                }

                // Recursion continues even into an element that matched, so nested matches are
                // collected as well, parent before descendants.
                var grandChildList = GetChildObjects<T>(child, name);

                if (grandChildList.Any())
                {
                    childList.AddRange(grandChildList);
                }
            }

            return childList;
        }
    }
}
