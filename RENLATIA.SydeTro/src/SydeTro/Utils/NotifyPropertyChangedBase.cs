/*
 * Base implementation of INotifyPropertyChanged in which every raise goes through the virtual
 * InvokePropertyChanged, which calls the OnPropertyChanged hook and then the event. SetValue and
 * its aliases compare the stored and new values, ask OnPropertyChanging for permission, assign and
 * raise; the other helpers only raise. Derived classes veto changes by overriding
 * OnPropertyChanging and can suppress raising by overriding InvokePropertyChanged.
 */
namespace RENLATIA.SydeTro.Utils
{
    using System.Runtime.Remoting.Messaging;
    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;

    [Serializable]
    public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        /// <summary>
        /// Handlers are not serialized, so a binary-deserialized object starts with no subscribers.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { propertyChanged += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { propertyChanged -= value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void InvokePropertyChanged(string propertyName)
        {
            // The hook runs before subscribers, so an override sees each change first.
            OnPropertyChanged(propertyName);
            propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool SetValue<T>(ref T feild, T value, [CallerMemberName] string propertyName = null)
        {
            // Values equal by object.Equals (two nulls count as equal, and value types are boxed)
            // or a veto return false, with the field unchanged and nothing raised; field 5 and
            // value 5 give false.
            if (Equals(feild, value) || !OnPropertyChanging(propertyName))
                return false;
            feild = value;
            InvokePropertyChanged(propertyName);
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual bool OnPropertyChanging(string propertyName)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool SetDoubleValue(ref double feild, double value,  string propertyName,int digits=3)
        {
            // Both values are rounded to digits places (3 by default, to even at midpoints) before
            // comparing. Field 1.2344 and value 1.2341 both give 1.234, so the result is false and
            // the field keeps 1.2344; value 1.2346 gives 1.235, so SetValue stores the exact
            // 1.2346. Math.Round accepts only digits 0 to 15.
            if (Math.Round(feild, digits) == Math.Round(value, digits))
                return false;
            return SetValue(ref feild, value, propertyName);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected NotifyPropertyChangedBase() 
        {
        }

        protected bool Set<T>(ref T feild, T value, [CallerMemberName] string propertyName = null)
        {
            return SetValue(ref feild, value, propertyName);
        }

        protected bool SetProperty<T>(ref T feild, T value, [CallerMemberName] string propertyName = null)
        {
            return SetValue(ref feild, value, propertyName);
        }

        /// <summary>
        /// Same as the other SetProperty, with the value placed before the field.
        /// </summary>
        protected bool SetProperty<T>(T value, ref T feild, [CallerMemberName] string propertyName = null)
        {
            return SetValue(ref feild, value, propertyName);
        }

        protected bool SetProperty<T>(ref T feild, T value, Expression<Func<T>> property)
        {
            // The lambda body must be a member access such as () => Width, whose member name is
            // used; any other body makes the cast throw InvalidCastException.
            return SetValue(ref feild, value, ((MemberExpression)property.Body).Member.Name);
        }

        /// <summary>
        /// Raises the change of the named property.
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName)
        {
            // NotifyPropertyChanged, NotifyOfPropertyChange, RaisePropertyChanged and
            // SetProperty(name, value) only raise, without touching a field or asking
            // OnPropertyChanging.
            InvokePropertyChanged(propertyName);
        }

        /// <summary>
        /// Raises the change of the named property.
        /// </summary>
        protected void NotifyOfPropertyChange(string propertyName)
        {
            InvokePropertyChanged(propertyName);
        }

        /// <summary>
        /// Raises the change named by the event data.
        /// </summary>
        protected void InvokePropertyChanged(PropertyChangedEventArgs e)
        {
            InvokePropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Reports a value the caller has already stored under the given property name.
        /// </summary>
        protected void SetProperty<T>(string propertyName, T value)
        {
            // value is not used.
            InvokePropertyChanged(propertyName);
        }

        /// <summary>
        /// Assigns the field and raises the change when the value differs; true when it did.
        /// </summary>
        protected bool ChangeAndNotify<T>(ref T feild, T value, [CallerMemberName] string propertyName = null)
        {
            return SetValue(ref feild, value, propertyName);
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            InvokePropertyChanged(propertyName);
        }

        /// <summary>
        /// Raises the change named by the event data; an empty name tells that every property
        /// changed.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Unlike the virtual OnPropertyChanged(string) hook, which does nothing by default,
            // this overload raises through InvokePropertyChanged.
            InvokePropertyChanged(e.PropertyName);
        }


    }
}
