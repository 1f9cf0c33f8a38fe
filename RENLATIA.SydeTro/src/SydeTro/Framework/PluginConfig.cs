/*
 * Holds plugin-level settings: combination and floor-reference flags, the storey mode, and the
 * working and publish file paths and types. Clear resets them by reflection against a freshly
 * built instance. CopyFrom copies a fixed list of properties from another config. Both assign
 * through the public setters, so whatever Set does on assignment happens for each value.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.Framework
{
    /// <summary>
    /// 插件数据
    /// </summary>
    public sealed class PluginConfig : NotifyPropertyChangedBase
    {
        public PluginConfig()
        {
        }

        /// <summary>
        /// Puts every settable property back to the value a new PluginConfig starts with.
        /// </summary>
        public void Clear()
        {
            // The constructor sets nothing, so for the properties declared here the reset values
            // are the type defaults: false for the flags and null for the strings.
            var defaults = new PluginConfig();
            foreach (var property in GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                // Write-only, read-only and indexed properties are skipped, since a value can't be
                // read from the defaults and written back for them.
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                    property.SetValue(this, property.GetValue(defaults, null), null);
            }
        }

        bool _StoreyAbsolute;
        bool _NeedCombinBar;
        public bool NeedCombinBar
        {
            get { return _NeedCombinBar; }
            set { Set(ref _NeedCombinBar, value); }
        }
        bool _NeedCombinColumn;
        public bool NeedCombinColumn
        {
            get { return _NeedCombinColumn; }
            set { Set(ref _NeedCombinColumn, value); }
        }
        bool _NeedUpdateFloorRef;
        public bool NeedUpdateFloorRef
        {
            get { return _NeedUpdateFloorRef; }
            set { Set(ref _NeedUpdateFloorRef, value); }
        }
        public bool StoreyAbsolute
        {
            get { return _StoreyAbsolute; }
            set { Set(ref _StoreyAbsolute, value); }
        }
        /// <summary>
        /// Backing fields and properties are not declared in matching order. _FileType backs
        /// FileType, and _FilePath, declared after FilePath, backs FilePath.
        /// </summary>
        string _FileType;      
        /// <summary>
        /// 文件路径
        /// </summary>
        public string FilePath
        {
            get { return _FilePath; }
            set { Set(ref _FilePath, value); }
        }
        string _FilePath;
        /// <summary>
        /// 文件类型
        /// </summary>
        public string FileType
        {
          get { return _FileType; }
          set { Set(ref _FileType, value); }
        }
        string _PublishFilePath;
        /// <summary>
        /// 发布文件路径
        /// </summary>
        public string PublishFilePath
        {
            get { return _PublishFilePath; }
            set { Set(ref _PublishFilePath, value); }
        }
        string _PublishFileType;
        /// <summary>
        /// 发布文件类型
        /// </summary>
        public string PublishFileType
        {
            get { return _PublishFileType; }
            set { Set(ref _PublishFileType, value); }
        }

        /// <summary>
        /// 备份
        /// </summary>
        /// <param name="config"></param>
        public void CopyFrom(PluginConfig config)
        {
            // A null config throws on this first read, before anything is assigned.
            StoreyAbsolute = config.StoreyAbsolute;
            FilePath = config.FilePath;
            FileType = config.FileType;
            PublishFilePath = config.PublishFilePath;
            PublishFileType = config.PublishFileType;
            NeedCombinBar = config.NeedCombinBar;
            NeedCombinColumn = config.NeedCombinColumn;
            // Only these eight properties are copied. A new property must also be added here for
            // CopyFrom to carry it.
            NeedUpdateFloorRef=config.NeedUpdateFloorRef;
        }
    }
}
