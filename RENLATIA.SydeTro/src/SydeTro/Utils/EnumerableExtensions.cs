using System;
using System.Collections.Generic;

namespace RENLATIA.SydeTro.Utils
{
    /// <summary>
    /// 集合与缓存的辅助方法
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// The items that match, in order.
        /// </summary>
        public static IEnumerable<T> Filter<T>(this IEnumerable<T> items, Func<T, bool> match)
        {
            foreach (var item in items)
            {
                if (match(item))
                    yield return item;
            }
        }

        /// <summary>
        /// Runs action on every item, in order.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
                action(item);
        }

        /// <summary>
        /// The value stored under key; when there is none, the value create gives is stored and
        /// returned.
        /// </summary>
        public static TValue Get<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TValue> create)
        {
            if (!dictionary.TryGetValue(key, out TValue value))
            {
                value = create();
                dictionary[key] = value;
            }
            return value;
        }

        /// <summary>
        /// The index of the first entry that compare (entry, item) gives 0 for, or -1.
        /// </summary>
        public static int IndexOf<T>(this IList<T> items, T item, Func<T, T, int> compare)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (compare(items[i], item) == 0)
                    return i;
            }
            return -1;
        }
    }
}
