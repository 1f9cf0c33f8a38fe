/*
 * Base for model objects that are brought in line with a counterpart of the same kind. Synchronize
 * marks the object as synchronizing, records the mode and hands the work to the subclass's
 * OnSynchronizing. On success it takes over the source's TimeStamp; SynchronizeTo runs the same
 * call from the source side. SynchronizeByReflection is a helper a subclass can call to copy or
 * merge public properties, recursing into nested synchronizable objects, and Clone builds on it.
 * When the static __timeStampUpdateEnabled switch is on, property changes refresh TimeStamp.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Utils;
using System.Reflection;
using System.Linq.Expressions;
using RENLATIA.Extention.Linq;

namespace RENLATIA.SydeTro.Framework
{
    /// <summary>
    /// 模型同步抽象类
    /// </summary>
    [Serializable]
    public abstract class SynchronizeObject : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Only Copy is tested by name in this code. SynchronizeByReflection treats every other
        /// mode as a merge, and nested objects receive the same mode.
        /// </summary>
        public enum SyncMode
        {
            Increment = 0,
            Pull = 1,
            Up = 2,
            Down = 3,
            Copy = 10,
        }

        /// <summary>
        /// XmlIgnore also makes SynchronizeByReflection skip this property.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [Browsable(false)]
        public string DebugString { get; set; }

        bool _isSynchronizing;
        SyncMode _synchronizeMode;
        long _timeStamp;

        /// <summary>
        /// Serialized as the XML attribute TMS. In merge mode the Int64 rule in
        /// SynchronizeByReflection applies to it, so a larger local stamp is kept.
        /// </summary>
        [XmlAttribute(AttributeName = "TMS")]
        [Browsable(false)]
        public long TimeStamp
        {
            get { return _timeStamp; }
            set { Set(ref _timeStamp, value); }
        }

        public bool IsSynchronizing
        {
            get { return _isSynchronizing; }
        }

        /// <summary>
        /// The mode of the synchronisation this object is taking part in, or of its last one.
        /// </summary>
        protected SyncMode SynchronizeMode
        {
            get { return _synchronizeMode; }
        }

        /// <summary>
        /// A process-wide switch, off by default. When it is on, every change notification on any
        /// SynchronizeObject refreshes that object's TimeStamp.
        /// </summary>
        public static bool __timeStampUpdateEnabled = false;

        public bool Synchronize(SynchronizeObject obj, SyncMode mode = SyncMode.Increment)
        {
            try
            {
                // The flag is raised before OnSynchronizing runs, so overrides and change handlers
                // can see that a sync is in progress. The finally block clears it on a false
                // return or an exception, but _synchronizeMode keeps the last mode.
                _isSynchronizing = true;
                _synchronizeMode = mode;
                // The base OnSynchronizing throws, so every type that is synchronized must
                // override it. A false result returns before the source's TimeStamp is taken,
                // leaving the local stamp as it was.
                if (OnSynchronizing(obj, mode) == false)
                    return false;
                // Taken after the subclass's work, so it replaces any stamp that changes made
                // during the sync may have set.
                TimeStamp = obj.TimeStamp;
                return true;
            }
            finally
            {
                _isSynchronizing = false;
            }
        }

        /// <summary>
        /// Joins the result of one synchronised value with the result so far.
        /// </summary>
        protected static bool SyncResult(bool changed, bool result)
        {
            // Once any value has changed, the result stays true. For example, (false, false) gives
            // false and (true, false) gives true.
            return changed || result;
        }

        /// <summary>
        /// The source item as the item type of this object's list, taken over as it is.
        /// </summary>
        protected static T MagicConvert<T>(object obj) where T : class
        {
            // A source of another type gives null instead of throwing.
            return obj as T;
        }

        /// <summary>
        /// A copy of this object as a T: made by the type's own public Clone() when it has one,
        /// otherwise a new object of the same type that takes every property in Copy mode.
        /// </summary>
        public T Clone<T>() where T : class
        {
            // GetMethods also returns this generic Clone<T>, and the IsGenericMethodDefinition
            // check excludes it. For STObject types this finds the virtual Clone(), so any
            // override is what runs.
            var method = GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == "Clone" && !m.IsGenericMethodDefinition && m.GetParameters().Length == 0);
            if (method != null)
                return method.Invoke(this, null) as T;

            // The fallback needs a parameterless constructor, public or not. It then takes every
            // property in Copy mode. A result that is not a T comes back as null.
            var copy = (SynchronizeObject)Activator.CreateInstance(GetType(), true);
            copy.SynchronizeByReflection(this, SyncMode.Copy);
            return copy as T;
        }

        /// <summary>
        /// Synchronises target from this object.
        /// </summary>
        public bool SynchronizeTo(SynchronizeObject target, SyncMode mode = SyncMode.Increment)
        {
            return target.Synchronize(this, mode);
        }

        protected virtual bool OnSynchronizing(SynchronizeObject obj, SyncMode mode)
        {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Null here. STObject seals it to return SID.
        /// </summary>
        protected virtual string SynchronizeObjectKey()
        {
            return null;
        }

        /// <summary>
        /// The key by which a synchronisation matches this object with its counterpart.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public string SynchronizationKey
        {
            get { return SynchronizeObjectKey(); }
        }

        /// <summary>
        /// The base notification always runs first. The timestamp refresh follows only when the
        /// static switch is on.
        /// </summary>
        protected override void InvokePropertyChanged(string propertyName)
        {
            base.InvokePropertyChanged(propertyName);

            if (__timeStampUpdateEnabled)
                TimeStampUpdate();
        }

        /// <summary>
        /// Walks public read/write properties. In Copy mode each property is set from obj, except
        /// that nested SynchronizeObject values present on both sides go to synchronizer when
        /// includeSynchronizeObjectProperties is set. In other modes equal values are skipped and
        /// non-null nested objects are synchronised recursively; one nested failure makes the whole
        /// call return false at once. Reaching the end returns true whether or not anything
        /// changed.
        /// </summary>
        protected bool SynchronizeByReflection(SynchronizeObject obj, SyncMode mode, Func<SynchronizeObject, string> getKey = null, bool includeSynchronizeObjectProperties = false, Func<object, object> clone = null, Func<SynchronizeObject, SynchronizeObject, bool> synchronizer = null)
        {
            if (obj == null)
                return false;

            // Only identical runtime types match. A subclass instance and its base type do not.
            if (GetType() != obj.GetType())
            {
                return false;
            }

            // By default nested objects are synchronised with the same mode as this call.
            if (synchronizer == null)
                synchronizer = (x, y) => x.Synchronize(y, mode);

            var properties = GetType().GetProperties(BindingFlags.Public | BindingFlags.FlattenHierarchy | BindingFlags.Instance);

            foreach (var property in properties)
            {
                if (!property.CanRead || !property.CanWrite || property.GetIndexParameters().Length > 0)
                    continue;

                // Properties marked Immutable or XmlIgnore are never read or written here.
                if (property.IsCustomAttributeDefined<ImmutableAttribute>(false))
                    continue;

                if (property.IsCustomAttributeDefined<XmlIgnoreAttribute>(false))
                    continue;

                var currentValue = property.GetValue(this, null);
                object updateValue = null;

                if (mode == SyncMode.Copy)
                {
                    if (typeof(SynchronizeObject).IsAssignableFrom(property.PropertyType))
                    {
                        // Nested SynchronizeObject values are never passed through clone. Without
                        // the include flag, or with either side null, the source's reference
                        // itself is assigned.
                        updateValue = ((SynchronizeObject)property.GetValue(obj, null));
                        if (includeSynchronizeObjectProperties && null != currentValue && null != updateValue)
                        {
                            synchronizer((SynchronizeObject)currentValue, (SynchronizeObject)updateValue);
                            continue;
                        }
                    }
                    else if (clone != null)
                    {
                        updateValue = clone(property.GetValue(obj, null));
                    }
                    else
                        updateValue = property.GetValue(obj, null);

                    property.SetValue(this, updateValue, null);
                }
                else
                {
                    if (typeof(SynchronizeObject).IsAssignableFrom(property.PropertyType))
                    {
                        // When the local nested value is null, control falls through to the
                        // assignment below, so the source's object is taken, cloned if clone is
                        // given. A null source value with a non-null local one reaches
                        // synchronizer as null.
                        if (null != currentValue)
                        {
                            if (false == synchronizer((SynchronizeObject)currentValue, (SynchronizeObject)property.GetValue(obj, null)))
                                return false;
                            continue;
                        }
                    }
                    else if (Equals(currentValue, property.GetValue(obj, null)))
                        continue;

                    // For long values a newer local value wins. Local 200 with source 150 is kept
                    // at 200, while local 150 with source 200 becomes 200.
                    if (property.PropertyType == typeof(Int64))
                    {
                        if ((Int64)currentValue > (Int64)property.GetValue(obj, null))
                            continue;
                    }

                    // Applies to plain values and to nested objects that were null locally.
                    if (clone != null)
                    {
                        updateValue = clone(property.GetValue(obj, null));
                    }
                    else
                        updateValue = property.GetValue(obj, null);

                    property.SetValue(this, updateValue, null);
                }
            }

            return true;
        }

        protected void TimeStampUpdate()
        {
            TimeStamp = ModelObject.GetTimeStamp();
        }
    }
}
