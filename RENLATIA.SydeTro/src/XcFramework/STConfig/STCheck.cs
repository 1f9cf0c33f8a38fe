/*
 * Holds six checking settings, four integer digit counts and two flags, as a change-notifying
 * object for binding. Each setter stores the value as given and then raises a notification
 * carrying its own property name. Nothing is validated or clamped, and assigning the same value
 * again still notifies.
 */
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.XcFramework.STConfig
{
    /// <summary>
    /// Unlike the setting classes beside it, this type has no Serializable attribute and is not one
    /// of the base class's XmlInclude types.
    /// </summary>
    public class StCheck : NotifyPropertyChangedBase
    {
        /// <summary>
        /// These backing fields have no initializers, so a fresh instance reports zero for every
        /// digit count and false for both flags.
        /// </summary>
        private int _UcBarDigits;
        private int _MainBarDigits;
        private int _MidDigits;
        private int _OtherDigits;
        private bool _UseCm;
        private bool _UseOriginally;

        public int MainBarDigits
        {
            get { return _MainBarDigits; }
            set
            {
                _MainBarDigits = value;
                NotifyOfPropertyChange(nameof(MainBarDigits));
            }
        }

        public int UcBarDigits
        {
            get { return _UcBarDigits; }
            set
            {
                _UcBarDigits = value;
                NotifyOfPropertyChange(nameof(UcBarDigits));
            }
        }

        public int OtherDigits
        {
            get { return _OtherDigits; }
            set
            {
                _OtherDigits = value;
                NotifyOfPropertyChange(nameof(OtherDigits));
            }
        }

        public int MidDigits
        {
            get { return _MidDigits; }
            set
            {
                _MidDigits = value;
                NotifyOfPropertyChange(nameof(MidDigits));
            }
        }

        public bool UseCm
        {
            get { return _UseCm; }
            set
            {
                _UseCm = value;
                NotifyOfPropertyChange(nameof(UseCm));
            }
        }

        public bool UseOriginally
        {
            get { return _UseOriginally; }
            set
            {
                _UseOriginally = value;
                NotifyOfPropertyChange(nameof(UseOriginally));
            }
        }
    }
}
