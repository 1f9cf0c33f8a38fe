/*
 * Describes one check rule (name, description, class path, message level and on/off state) as a
 * bindable object whose setters report changes by property name. It can be stored by both binary
 * and XML serialization, while the link to its owning RuleCollection is left out of both.
 */
using System;

namespace RENLATIA.XcFramework.Standard
{
    [Serializable]
    public class RuleInfo : SydeTro.Utils.NotifyPropertyChangedBase
    {
        private string _name;
        private string _classpath;
        private ErrorLevel _msgLevel;
        private bool _isChecked;
        private string _desc;

        /// <summary>
        /// UID raises no change notification, unlike the other public properties.
        /// </summary>
        private string _uid;
        [NonSerialized]
        private RuleCollection _RuleCollection;

        /// <summary>
        /// Lets serializers create the object. Fields stay at their defaults, so IsChecked starts
        /// false here but true by default in the other constructor.
        /// </summary>
        public RuleInfo()
            : base()
        {
        }
        /// <summary>
        /// Sets fields directly, so no change notification is raised during construction.
        /// </summary>
        public RuleInfo(string name, string desc, string classpath, ErrorLevel level, bool isChecked = true)
        {
            _name = name;
            _desc = desc;
            _classpath = classpath;
            _msgLevel = level;
            _isChecked = isChecked;
        }

        public string UID
        {
            get { return _uid; }
            set { _uid = value; }
        }



        /// <summary>
        /// Internal owner link, excluded by NonSerialized on the field and XmlIgnore here, so a
        /// loaded rule has it null until something sets it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal RuleCollection OwnerCollection
        {
            get { return _RuleCollection; }
            set { _RuleCollection = value; }
        }



        public string Name
        {
            get { return _name; }
            set
            {
                _name = value; NotifyPropertyChanged("Name");
            }
        }

        public string Desc
        {
            get { return _desc; }
            set
            {
                _desc = value; NotifyPropertyChanged("Desc");
            }
        }

        public string ClassPath
        {
            get { return _classpath; }
            set
            {
                _classpath = value;
                NotifyPropertyChanged("ClassPath");
            }
        }

        public ErrorLevel MsgLevel
        {
            get { return _msgLevel; }
            set
            {
                _msgLevel = value;
                NotifyPropertyChanged("MsgLevel");
            }
        }
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                NotifyPropertyChanged("IsChecked");
            }
        }
    }
}
