/*
 * Holds the data behind editable property rows for data binding. RichItemViewModel carries a row's
 * group, name, value, description, editor kind and a changed flag, plus Id and text fields for the
 * drawing. ListBoxAttribute carries a key, value and description. In both classes the notifying
 * setters store the new value and raise PropertyChanged only when it differs from the stored one;
 * the auto-properties raise nothing.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using System.Data.SQLite;

namespace RENLATIA.Rebar.UI.FenleVio
{
    /// <summary>
    /// RichItemViewModel
    /// </summary>
    public class RichItemViewModel : INotifyPropertyChanged
    {
        private string _group;
        private string _name;
        /// <summary>
        /// Held as object, so the Value setter's != compares references: setting a boxed 5 over
        /// another boxed 5 still counts as a change and raises the event.
        /// </summary>
        private object _value;
        private string _description;
        private RichItemType _type;
        private bool _isChangedValue;

        #region constructor

        /// <summary>
        /// Leaves every string and the value null, the type at its enum default and IsChangedValue
        /// false; callers fill the row through the setters.
        /// </summary>
        public RichItemViewModel()
        {
        }

        /// <summary>
        /// Always picks the TextBox editor and keeps a null value as null, unlike the overload that
        /// takes a type.
        /// </summary>
        public RichItemViewModel(string group, string name, object value, string description = "")
        {
            this._group = group;
            this._name = name;
            this._value = value;
            this._description = description;
            this._type = RichItemType.TextBox;
            this._isChangedValue = false;
        }

        /// <summary>
        /// A null value is stored as an empty string, so a row built here starts with a non-null
        /// Value; _isChangedValue is not assigned and stays at its default false.
        /// </summary>
        public RichItemViewModel(string group, string name, object value, RichItemType type, string description = "")
        {
            this._group = group;
            this._name = name;
            this._value = value == null ? "" : value;
            this._description = description;
            this._type = type;
        }

        /// <summary>
        /// A row of a property grid: the property's type, its name and value, the category it is
        /// grouped under, the name shown for it, its description and the editor that edits it.
        /// </summary>
        public RichItemViewModel(Type propertyType, string name, object value, string category, string displayName,
            string description, Type editorType = null)
            : this(category, name, value, description)
        {
        }

        #endregion

        #region props

        /// <summary>
        /// The number of the node drawing this row stands for.
        /// </summary>
        public object Id { get; set; }

        /// <summary>
        /// 简码说明, and where its text stands in the drawing ("x,y").
        /// </summary>
        public string Particulars { get; set; }

        /// <summary>
        /// Like Id and Particulars this is an auto-property, so setting it raises no
        /// PropertyChanged and a bound view does not see later changes.
        /// </summary>
        public string CodeTextPos { get; set; }

        public string Group
        {
            get
            {
                return this._group;
            }
            set
            {
                // String != compares contents, so assigning equal text again raises nothing.
                if (this._group != value)
                {
                    this._group = value;
                    this.OnPropertyChanged(nameof(Group));
                }
            }
        }

        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                if (this._name != value)
                {
                    this._name = value;
                    this.OnPropertyChanged(nameof(Name));
                }
            }
        }

        public object Value
        {
            get
            {
                return this._value;
            }
            set
            {
                if (this._value != value)
                {
                    this._value = value;
                    this.OnPropertyChanged(nameof(Value));
                }
            }
        }

        public string Description
        {
            get
            {
                return this._description;
            }
            set
            {
                if (this._description != value)
                {
                    this._description = value;
                    this.OnPropertyChanged(nameof(Description));
                }
            }
        }

        public RichItemType Type
        {
            get
            {
                return this._type;
            }
            set
            {
                if (this._type != value)
                {
                    this._type = value;
                    this.OnPropertyChanged(nameof(Type));
                }
            }
        }

        /// <summary>
        /// Nothing in this class sets this true; it changes only when outside code assigns it.
        /// </summary>
        public bool IsChangedValue
        {
            get
            {
                return this._isChangedValue;
            }
            set
            {
                if (this._isChangedValue != value)
                {
                    this._isChangedValue = value;
                    this.OnPropertyChanged(nameof(IsChangedValue));
                }
            }
        }

        #endregion

        #region event

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name and does nothing when there are no
        /// subscribers; the setters pass nameof(...) so renaming a property keeps the reported name
        /// in step.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }

    /// <summary>
    /// ListBoxAttribute
    /// </summary>
    public class ListBoxAttribute : INotifyPropertyChanged
    {
        private bool _isChangedValue;

        #region constructor

        public ListBoxAttribute()
        {

        }

        /// <summary>
        /// Assigns through the properties, so each differing value raises PropertyChanged, though
        /// no handler can be attached yet during construction.
        /// </summary>
        public ListBoxAttribute(string property, string value, string description)
        {
            this.PropertyKey = property;
            this.PropertyValue = value;
            this.Description = description;
        }
        #endregion

        #region props

        public string PropertyKey
        {
            get
            {
                return this.propertyKey;
            }
            set
            {
                if (this.propertyKey != value)
                {
                    this.propertyKey = value;
                    this.OnPropertyChanged(nameof(PropertyKey));
                }
            }
        }

        private string propertyKey;

        public string PropertyValue
        {
            get
            {
                return this.propertyValue;
            }
            set
            {
                if (this.propertyValue != value)
                {
                    this.propertyValue = value;
                    this.OnPropertyChanged(nameof(PropertyValue));
                }
            }
        }
        private string propertyValue;

        /// <summary>
        /// Plain auto-property: unlike PropertyKey and PropertyValue, changing it raises no
        /// PropertyChanged.
        /// </summary>
        public string Description { get; set; }

        public bool IsChangedValue
        {
            get
            {
                return this._isChangedValue;
            }
            set
            {
                if (this._isChangedValue != value)
                {
                    this._isChangedValue = value;
                    this.OnPropertyChanged(nameof(IsChangedValue));
                }
            }
        }

        #endregion

        #region event

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same pattern as the row view model: the null check skips raising when nothing is
        /// subscribed.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
