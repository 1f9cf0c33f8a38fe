using System;
using System.IO;
using Newtonsoft.Json;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.UI.Utils
{
    /// <summary>
    /// The settings window's files: the project settings file, the paths of node drawings and the
    /// cache folders.
    /// </summary>
    public static class FileUtils
    {
        /// <summary>
        /// 项目设置文件：程序目录下的 Config\ProjectSetting.json
        /// </summary>
        public static string ProjectSettingFile = Path.Combine(
            Path.GetDirectoryName(typeof(FileUtils).Assembly.Location), "Config", "ProjectSetting.json");

        /// <summary>
        /// The settings' constructor is private, and a list a constructor fills is replaced, not
        /// added to, by the file's.
        /// </summary>
        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor,
            ObjectCreationHandling = ObjectCreationHandling.Replace,
        };

        public static bool ProjectSettingFileIsExists()
        {
            return File.Exists(ProjectSettingFile);
        }

        /// <summary>
        /// Writes the settings to the project settings file, over an earlier one; its folder is
        /// made when missing.
        /// </summary>
        public static void SaveProjectSettingJson(XcSettingInfo settingInfo)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(ProjectSettingFile));
            File.WriteAllText(ProjectSettingFile, JsonConvert.SerializeObject(settingInfo, Formatting.Indented, JsonSettings));
        }

        /// <summary>
        /// The settings saved in the project settings file. Before any save there is no file,
        /// and the settings of the open document (XcSettingInfo's latest) are given.
        /// </summary>
        public static XcSettingInfo ReadProjectSettingJson()
        {
            if (!ProjectSettingFileIsExists())
            {
                return XcSettingInfo._settingInfo;
            }
            return JsonConvert.DeserializeObject<XcSettingInfo>(File.ReadAllText(ProjectSettingFile), JsonSettings);
        }

        /// <summary>
        /// A node drawing's path from the resource folder on ("Resource\NodeDetailPics\..."), as
        /// the settings keep it; a path outside the resource folder is kept whole.
        /// </summary>
        public static string StringToDownloadNodeImagesPath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return path;
            }
            int index = path.IndexOf("Resource", StringComparison.OrdinalIgnoreCase);
            return index < 0 ? path : path.Substring(index);
        }

        public static string StringToDownloadNodeImagesPath(Uri uri)
        {
            return StringToDownloadNodeImagesPath(uri == null ? null : (uri.IsAbsoluteUri ? uri.LocalPath : uri.OriginalString));
        }

        /// <summary>
        /// Deletes a cache or download folder with all it holds; a missing folder is left as it is.
        /// </summary>
        public static void DelCacheOrDownloadPath(string path)
        {
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }
    }

    /// <summary>
    /// 缓存与临时文件夹
    /// </summary>
    public static class PathConst
    {
        public static readonly string CACHE = Path.Combine(Path.GetTempPath(), "RENLATIA", "Cache");

        public static readonly string TEMP = Path.Combine(Path.GetTempPath(), "RENLATIA", "Temp");
    }
}
