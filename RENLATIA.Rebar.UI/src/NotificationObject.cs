/*
 * Base for view models. SetProperty stores a value and raises PropertyChanged only when the value
 * differs; both helpers go through RaisePropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// Base of the view models: raises PropertyChanged for a property whose value changed.
    /// </summary>
    public abstract class NotificationObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            // The lambda's body must be a plain member access, such as () => Name; any other body
            // makes this cast throw.
            RaisePropertyChanged(((MemberExpression)propertyExpression.Body).Member.Name);
        }

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            // An equal value leaves storage as it is and raises nothing; the false result tells
            // the caller that nothing changed.
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;
            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }
    }
}
