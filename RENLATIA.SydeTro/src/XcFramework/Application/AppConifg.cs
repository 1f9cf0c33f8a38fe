/*
 * AppConifg holds one process-wide set of application settings: import and model-ID flags, config
 * names, recently used paths and plugins, and minimum beam sizes for removal. The static Helper
 * creates a ConfigHelper for a fixed file name on first use, and Instance always returns that
 * helper's object. Each property setter goes through SetProperty from NotifyPropertyChangedBase.
 * InitialzeAsDefault instead writes the fields directly. Save hands the work back to the shared
 * helper, and OnLoaded is an empty IConfigObject hook.
 */
using System;
using RENLATIA.XcFramework.Application;
using RENLATIA.XcFramework.Utils;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.XcFramework.Application
{
    /// <summary>
    /// Application settings, persisted through ConfigHelper to AppConifg_Main.config.
    /// </summary>
    [Serializable]
    public class AppConifg : NotifyPropertyChangedBase, IConfigObject
    {
        /// <summary>
        /// Static, so every AppConifg object shares one helper; it stays null until Helper is first
        /// read.
        /// </summary>
        static ConfigHelper<AppConifg> _helper;

        /// <summary>
        /// Lazily created on first access; this getter has no lock.
        /// </summary>
        static ConfigHelper<AppConifg> Helper
        {
            get
            {
                // Later reads find the field set and reuse the same helper, so the file name given
                // below is fixed after the first access.
                if (_helper == null)
                {
                    // The generic argument ties this helper to AppConifg, and Instance is read
                    // from it.
                    _helper = new ConfigHelper<AppConifg>("AppConifg_Main.config");
                }

                return _helper;
            }
        }

        /// <summary>
        /// The same shared settings object for the whole process, taken from the helper.
        /// </summary>
        public static AppConifg Instance => Helper.Instance;

        /// <summary>
        /// The field name differs in spelling from the property name; InitialzeAsDefault sets it to
        /// true.
        /// </summary>
        private bool _initDocumentAfterImprot;

        public bool InitDocumentAfterImport
        {
            get => _initDocumentAfterImprot;
            // Assigning through the property goes through SetProperty, unlike InitialzeAsDefault,
            // which sets the field itself.
            set => SetProperty(ref _initDocumentAfterImprot, value);
        }

        /// <summary>
        /// InitialzeAsDefault sets this to true.
        /// </summary>
        private bool _isModifyModelID;

        public bool ModifyModelID
        {
            get => _isModifyModelID;
            set => SetProperty(ref _isModifyModelID, value);
        }

        /// <summary>
        /// Not set by InitialzeAsDefault, so it stays null until it is assigned or loaded.
        /// </summary>
        private string _currentSTConfig;

        public string CurrentSTConfig
        {
            get => _currentSTConfig;
            set => SetProperty(ref _currentSTConfig, value);
        }

        /// <summary>
        /// Like CurrentSTConfig, this has no default and starts as null.
        /// </summary>
        private string _currentCheckConfig;

        public string CurrentCheckConfig
        {
            get => _currentCheckConfig;
            set => SetProperty(ref _currentCheckConfig, value);
        }

        private string _lastDWGExportPath;

        /// <summary>
        /// Defaults to the application base directory through InitialzeAsDefault.
        /// </summary>
        public string LastDWGExportPath
        {
            get => _lastDWGExportPath;
            set => SetProperty(ref _lastDWGExportPath, value);
        }

        /// <summary>
        /// The three last-selected strings have no default and are null until assigned.
        /// </summary>
        private string _lastSelectedRevitVersion;

        public string LastSelectedRevitVersion
        {
            get => _lastSelectedRevitVersion;
            set => SetProperty(ref _lastSelectedRevitVersion, value);
        }

        private string _lastSelectedPlugin;

        public string LastSelectedPlugin
        {
            get => _lastSelectedPlugin;
            set => SetProperty(ref _lastSelectedPlugin, value);
        }

        private string _lastSelectedExportPlugin;

        public string LastSelectedExportPlugin
        {
            get => _lastSelectedExportPlugin;
            set => SetProperty(ref _lastSelectedExportPlugin, value);
        }

        /// <summary>
        /// InitialzeAsDefault sets this to 500.
        /// </summary>
        private int _removeBeamWhenLengthSmallerThen;

        public int RemoveBeamWhenLengthSmallerThen
        {
            get => _removeBeamWhenLengthSmallerThen;
            set => SetProperty(ref _removeBeamWhenLengthSmallerThen, value);
        }

        /// <summary>
        /// InitialzeAsDefault sets this to 24.
        /// </summary>
        private int _removeBeamWhenWidthSmallerThen;

        public int RemoveBeamWhenWidthSmallerThen
        {
            get => _removeBeamWhenWidthSmallerThen;
            set => SetProperty(ref _removeBeamWhenWidthSmallerThen, value);
        }


        /// <summary>
        /// Steel beam thresholds; their defaults are 500 for length and 12 for width.
        /// </summary>
        private int _removeBeamWhenLengthSmallerThenForSteel;

        public int RemoveBeamWhenLengthSmallerThenForSteel
        {
            get => _removeBeamWhenLengthSmallerThenForSteel;
            set => SetProperty(ref _removeBeamWhenLengthSmallerThenForSteel, value);
        }

        private int _removeBeamWhenWidthSmallerThenForSteel;

        public int RemoveBeamWhenWidthSmallerThenForSteel
        {
            get => _removeBeamWhenWidthSmallerThenForSteel;
            set => SetProperty(ref _removeBeamWhenWidthSmallerThenForSteel, value);
        }

        /// <summary>
        /// Not set by InitialzeAsDefault, so it keeps the bool default of false unless it is
        /// assigned or loaded.
        /// </summary>
        private bool _v2_2_compatibility;

        public bool V2_2_Compatibility
        {
            get => _v2_2_compatibility;
            set => SetProperty(ref _v2_2_compatibility, value);
        }

        //=============================================================================
        //===========================   Func and event    =============================
        //=============================================================================

        public void Save()
        {
            // Writes the shared Instance, not necessarily this object.
            Helper.Save();
        }

        /// <summary>
        /// Sets seven fields only; the config names, the last-selected strings and
        /// V2_2_Compatibility keep whatever values they already had.
        /// </summary>
        public void InitialzeAsDefault()
        {
            // Writes the fields directly, so no property-changed events are raised.
            _initDocumentAfterImprot = true;
            _isModifyModelID = true;
            _removeBeamWhenLengthSmallerThen = 500;
            _removeBeamWhenWidthSmallerThen = 24;
            _removeBeamWhenLengthSmallerThenForSteel = 500;
            _removeBeamWhenWidthSmallerThenForSteel = 12;
            // Defaults to the application's base directory.
            _lastDWGExportPath = AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// An explicit interface implementation, so it can only be called through an IConfigObject
        /// reference; it does no work after loading.
        /// </summary>
        void IConfigObject.OnLoaded()
        {
        }
    }
}
