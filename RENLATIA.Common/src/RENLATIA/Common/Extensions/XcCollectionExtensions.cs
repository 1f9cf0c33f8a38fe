using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace RENLATIA.Common.Extensions
{
    /// <summary>
    /// Change notice for collections bound to grids.
    /// </summary>
    public static class XcCollectionExtensions
    {
        /// <summary>
        /// Makes the collection tell of its items' edits: when an item that notifies its property
        /// changes, the collection reports that item as replaced, so views bound to the collection
        /// see it. Items added later are followed too; removed ones no longer are.
        /// </summary>
        public static void SetRightNotify<T>(this ObservableCollection<T> items)
        {
            PropertyChangedEventHandler onItemChanged = (sender, e) =>
            {
                int index = items.IndexOf((T)sender);
                if (index >= 0)
                {
                    items[index] = (T)sender;
                }
            };
            foreach (var item in items)
            {
                if (item is INotifyPropertyChanged notifier)
                {
                    notifier.PropertyChanged += onItemChanged;
                }
            }
            items.CollectionChanged += (sender, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Replace)
                {
                    return;
                }
                foreach (var item in e.OldItems ?? new T[0])
                {
                    if (item is INotifyPropertyChanged notifier)
                    {
                        notifier.PropertyChanged -= onItemChanged;
                    }
                }
                foreach (var item in e.NewItems ?? new T[0])
                {
                    if (item is INotifyPropertyChanged notifier)
                    {
                        notifier.PropertyChanged += onItemChanged;
                    }
                }
            };
        }
    }
}
