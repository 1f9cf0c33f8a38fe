using System.IO;
using System.Reflection;

namespace RENLATIA.DBHelper
{
    /// <summary>
    /// 授权数据的位置和联系方式
    /// </summary>
    public static class CKPath
    {
        /// <summary>
        /// 授权数据库文件，在程序目录的 Config 文件夹下
        /// </summary>
        public static string CPTable { get; set; } =
            Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Config", "CPTable.db");

        /// <summary>
        /// 授权联系电话，由程序设置
        /// </summary>
        public static string CompanyTel { get; set; } = string.Empty;
    }
}
