/*
 * Serializable record of an application's id, name, download path and version description.
 */
using System;
namespace CalveTia.Model
{
    [Serializable]
    public class ProductVersion
    {
        public int AppID { get; set; }
        public string AppName { get; set; }
        public string DownLoadPath { get; set; }
        public string VersionDec { get; set; }
    }
}
