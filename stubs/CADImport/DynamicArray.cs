// Stand-in of the CAD import library's growing array (the library is not served): only what the project calls.
using System;

namespace CADImport
{
    /// <summary>
    /// An array that grows: Add appends, and setting an item past the end extends the array up to
    /// that item. GetBuffer gives the items as a plain array.
    /// </summary>
    public class DynamicArray<T>
    {
        private T[] items;
        private int count;

        public DynamicArray(int capacity)
        {
            items = new T[Math.Max(capacity, 0)];
        }

        public int Length
        {
            get { return count; }
        }

        public T this[int index]
        {
            get
            {
                if (index < 0 || index >= count)
                    throw new ArgumentOutOfRangeException(nameof(index));
                return items[index];
            }
            set
            {
                if (index < 0)
                    throw new ArgumentOutOfRangeException(nameof(index));
                if (index >= count)
                {
                    Reserve(index + 1);
                    count = index + 1;
                }
                items[index] = value;
            }
        }

        public void Add(T item)
        {
            this[count] = item;
        }

        public void AddRange(T[] range)
        {
            Reserve(count + range.Length);
            Array.Copy(range, 0, items, count, range.Length);
            count += range.Length;
        }

        public T[] GetBuffer()
        {
            if (items.Length != count)
                Array.Resize(ref items, count);
            return items;
        }

        private void Reserve(int size)
        {
            if (items.Length < size)
                Array.Resize(ref items, Math.Max(size, items.Length * 2));
        }
    }
}
