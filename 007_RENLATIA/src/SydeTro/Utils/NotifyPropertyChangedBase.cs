namespace RENLATIA.SydeTro.Utils
{
    using System.Runtime.Remoting.Messaging;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    [Serializable]
    public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        /// <summary>
        /// The handler is not serialized, so subscribers are never carried along into a binary copy
        /// and are gone after deserialization.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;
        /// <summary>
        /// Explicit accessors over the non-serialized field above.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { throw new System.ApplicationException(); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { throw new System.ApplicationException(); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void InvokePropertyChanged(string propertyName)
        {
            throw new System.ApplicationException();
        }
        /// <summary>
        /// Meant to assign the field and raise the change only when the value differs; the bool
        /// reports whether a change happened.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool SetValue<T>(ref T feild, T value, string propertyName)
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// Pre-change hook; a false result lets a subclass veto the assignment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual bool OnPropertyChanging(string propertyName)
        {
            throw new System.ApplicationException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnPropertyChanged(string propertyName)
        {
            throw new System.ApplicationException();
        }
        /// <summary>
        /// Compares doubles rounded to digits places (3 by default), so 1.2341 and 1.2344 count as
        /// equal and raise no change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool SetDoubleValue(ref double feild, double value,  string propertyName,int digits=3)
        {
            throw new System.ApplicationException();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected NotifyPropertyChangedBase() 
        {
            throw new System.ApplicationException();
        }


    }
}
