/*
 * Lets subclasses fill their public properties from a registry subkey by name. The constructor
 * fixes the hive to local machine and picks the registry view from the operating system's bitness.
 * Load then copies each matching value into the same-named property and returns the instance, so a
 * caller can write new X().Load(path) and cast the result.
 */
using System;
using System.Reflection;
using System.Security.AccessControl;
using Microsoft.Win32;

namespace LoginApplication
{
    public abstract class RegistryEntity
    {
        /// <summary>
        /// On a 64-bit system the 64-bit view is read even from a 32-bit process.
        /// </summary>
        protected RegistryEntity()
        {
            //根据系统类型指定查找注册表类型
            RegView = Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32;
            //默认情况根节点路径指定为为本地机器
            RegRoot = RegistryHive.LocalMachine;
        }
        /// <summary>
        /// 注册表类型,如果设置为32位，则是在32位注册表中查找，
        /// 且即使在64位的系统上也要遍历KEY_WOW64_32KEY这个内置字符串，不能查看32位下的64位注册表
        /// </summary>
        protected RegistryView RegView { get; private set; }

        /// <summary>
        /// 注册表查找根节点路径
        /// </summary>
        protected RegistryHive RegRoot { get; set; }

        /// <summary>
        /// 从<see cref="RegistryKey"/> 通过反射机制填充属性
        /// </summary>
        /// <param name="directory">节点路径</param>
        public RegistryEntity Load(string directory)
        {
            //获取公共实例属性
            var props = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            //打开根节点的 RegistryKey。
            var baseKey = RegistryKey.OpenBaseKey(RegRoot, RegView);
            RegistryKey key = null;
            // Returns null when the subkey is absent; the null-conditional calls then leave every
            // property at its default.
            key = baseKey.OpenSubKey(directory, RegistryKeyPermissionCheck.ReadSubTree, RegistryRights.ExecuteKey);
            foreach (PropertyInfo prop in props)
            {
                //这里做个简单实现只获取基本类型,如果不支持其他类型可自行转换
                var value = key?.GetValue(prop.Name);
                //属性必须可写，并且在注册表中存在
                if (value != null && prop.CanWrite)
                {
                    // Assigns the raw registry object, so a value whose type differs from the
                    // property type makes SetValue throw.
                    prop.SetValue(this, value);
                }
            }
            key?.Close();
            return this;
        }
    }

    /// <summary>
    /// 可作为反射操作的属性声明
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    internal sealed class NotKeyAttribute : Attribute { }
}
