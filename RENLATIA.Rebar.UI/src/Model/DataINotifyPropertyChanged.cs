/*
 * Base class for bindable models. OnPropertyChanged announces a change by property name, and
 * OnChanged passes the sender, new value and old value to a ChangedHandler supplied by the caller.
 */
using System;
using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model
{
    public class DataINotifyPropertyChanged:INotifyPropertyChanged
    {
        /// <summary>
        /// 属性改变事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 属性改变
        /// </summary>
        protected virtual void OnChanged(object sender, object newValue, object old,ChangedHandler hander)
        {
            // A null handler is skipped, so callers may pass null when nobody listens.
            if (hander != null)
            {
                hander(sender, newValue, old);
            }
        }

        /// <summary>
        /// 属性改变
        /// </summary>
        public virtual void OnPropertyChanged(String propertyName)
        {
            // With no subscribers the event is null, and this check avoids a
            // NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
