using System.Reflection;

namespace RENLATIA.SydeTro.Framework
{
    /// <summary>
    /// 模型同步辅助：单个属性值与嵌套对象的同步
    /// </summary>
    public static class Synchronize
    {
        /// <summary>
        /// The object whose values are being synchronised, set by the caller before it hands nested
        /// objects to SyncStrategy.
        /// </summary>
        public static object LastOne { get; set; }

        /// <summary>
        /// Writes value into the named public property of target. Returns true when the property
        /// was written: always in Copy mode, otherwise only when the value differs. In Down mode
        /// the value flows from target to the source, so target is left as it is.
        /// </summary>
        public static bool SetValue<T>(object target, string propertyName, T value, SynchronizeObject.SyncMode mode)
        {
            if (target == null || mode == SynchronizeObject.SyncMode.Down)
                return false;

            var property = target.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            if (mode != SynchronizeObject.SyncMode.Copy && Equals(property.GetValue(target, null), value))
                return false;

            property.SetValue(target, value, null);
            return true;
        }

        /// <summary>
        /// Synchronises the nested object target from source; nothing happens when either is null.
        /// </summary>
        public static bool SyncStrategy(SynchronizeObject source, SynchronizeObject target, SynchronizeObject.SyncMode mode)
        {
            if (source == null || target == null || ReferenceEquals(source, target))
                return false;

            return target.Synchronize(source, mode);
        }

        /// <summary>
        /// True when both sets hold the same items.
        /// </summary>
        public static bool IsSame<T>(this System.Collections.Generic.HashSet<T> set, System.Collections.Generic.HashSet<T> other)
        {
            if (set == null || other == null)
                return ReferenceEquals(set, other);
            return set.SetEquals(other);
        }

        /// <summary>
        /// Logical or of two synchronisation results.
        /// </summary>
        public static bool Or(this bool result, bool other)
        {
            return result || other;
        }
    }
}
