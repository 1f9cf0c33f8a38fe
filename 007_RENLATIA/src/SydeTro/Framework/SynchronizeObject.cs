using System;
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
        /// The numeric values are fixed; code that stores or compares them as numbers depends on 0
        /// and 10.
        /// </summary>
        public enum SyncMode
        {
            Increment = 0,
            Copy = 10,
        }

        [XmlIgnore]
        [SoapIgnore]
        [Browsable(false)]
        public string DebugString { get; set; }

        bool _isSynchronizing;
        long _timeStamp;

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
        /// This static switch applies to every instance; while it is false, property changes do not
        /// refresh TimeStamp.
        /// </summary>
        public static bool __timeStampUpdateEnabled = false;

        /// <summary>
        /// Throws NullReferenceException if obj is null and OnSynchronizing returns true.
        /// </summary>
        public bool Synchronize(SynchronizeObject obj, SyncMode mode = SyncMode.Increment)
        {
            try
            {
                // The flag is cleared in finally, so it drops back to false even when the override
                // throws.
                _isSynchronizing = true;
                if (OnSynchronizing(obj, mode) == false)
                    return false;
                // The stamp is taken from the source only after a successful sync, so both sides
                // end up with the same stamp.
                TimeStamp = obj.TimeStamp;
                return true;
            }
            finally
            {
                _isSynchronizing = false;
            }
        }

        protected virtual bool OnSynchronizing(SynchronizeObject obj, SyncMode mode)
        {
            // Synchronize throws unless a subclass overrides this.
            throw new InvalidOperationException();
        }

        protected virtual string SynchronizeObjectKey()
        {
            return null;
        }

        protected override void InvokePropertyChanged(string propertyName)
        {
            base.InvokePropertyChanged(propertyName);

            if (__timeStampUpdateEnabled)
                TimeStampUpdate();
        }

        /// <summary>
        /// Types must match exactly; a subclass and its base do not sync and return false.
        /// </summary>
        protected bool SynchronizeByReflection(SynchronizeObject obj, SyncMode mode, Func<SynchronizeObject, string> getKey = null, bool includeSynchronizeObjectProperties = false, Func<object, object> clone = null, Func<SynchronizeObject, SynchronizeObject, bool> synchronizer = null)
        {
            if (obj == null)
                return false;

            if (GetType() != obj.GetType())
            {
                return false;
            }

            if (synchronizer == null)
                synchronizer = (x, y) => x.Synchronize(y, mode);

            var properties = GetType().GetProperties(BindingFlags.Public | BindingFlags.FlattenHierarchy | BindingFlags.Instance);

            foreach (var property in properties)
            {
                // Indexers and properties that are read-only or write-only are skipped.
                if (!property.CanRead || !property.CanWrite || property.GetIndexParameters().Length > 0)
                    continue;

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
                        updateValue = ((SynchronizeObject)property.GetValue(obj, null));
                        // Nested objects are synced in place only when asked and when both sides
                        // are non-null; otherwise the reference itself is assigned below.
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
                        if (null != currentValue)
                        {
                            // In increment mode, the first nested sync that fails stops the whole
                            // walk with false; properties already written are not rolled back.
                            if (false == synchronizer((SynchronizeObject)currentValue, (SynchronizeObject)property.GetValue(obj, null)))
                                return false;
                            continue;
                        }
                    }
                    else if (Equals(currentValue, property.GetValue(obj, null)))
                        continue;

                    // A long is updated only if the incoming value is not smaller, so timestamps
                    // never go backward: current 5 and incoming 3 keeps 5.
                    if (property.PropertyType == typeof(Int64))
                    {
                        if ((Int64)currentValue > (Int64)property.GetValue(obj, null))
                            continue;
                    }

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

        /// <summary>
        /// Sets the stamp from ModelObject.GetTimeStamp, unconditionally and without checking the
        /// switch.
        /// </summary>
        protected void TimeStampUpdate()
        {
            TimeStamp = ModelObject.GetTimeStamp();
        }
    }
}
