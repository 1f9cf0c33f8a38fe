/*
 * A property bag filled by the inherited Load, where each property name must match a value name
 * under the loaded registry subkey.
 */
namespace LoginApplication
{
    /*
     * 读取注册表Revit安装信息
     */
    /// <summary>
    /// Revit安装路径
    /// </summary>
    public class RevitInstationInfo : RegistryEntity
    {
        public string ProductName { get; set; }
        public string InstallationLocation { get; set; } = string.Empty;
        public string InstallationDateTime { get; set; }
        public string SerialNumber { get; set; }
        public string Language { get; set; }
    }
}
