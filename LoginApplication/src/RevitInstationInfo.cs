using Microsoft.Win32;

namespace LoginApplication
{
    /// <summary>
    /// 安装包注册信息类
    /// </summary>
    public class RevitInstationInfo : RegistryEntity
    {
        /// <summary>
        /// 安装包名称
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// 安装包路径
        /// </summary>
        public string InstallationLocation { get; set; }= string.Empty;
        /// <summary>
        /// 时间
        /// </summary>
        public string InstallationDateTime { get; set; }
        /// <summary>
        /// 系列号
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// 语言
        /// </summary>
        public string Language { get; set; }
    }
}
