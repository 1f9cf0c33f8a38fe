/*
 * Base for types whose public settable properties mirror values under one HKLM subkey. Load copies
 * each value named like a property into this instance and returns it, or returns null if any step
 * throws.
 */
using System;
using System.Reflection;
using Microsoft.Win32;
using RENLATIA.Common;
using System.Security.AccessControl;

namespace LoginApplication
{    /// <summary>
     /// 表示注册表内容的类。
     /// </summary>
    public abstract class RegistryEntity
    {
        protected RegistryEntity()
        {
            // On a 64-bit OS the 64-bit view is used, so keys are read from the native location
            // even from a 32-bit process, not from the WOW6432Node redirect.
            RegView = Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32;
            RegRoot = RegistryHive.LocalMachine;

        }
        /// <summary>
        /// 读注册表
        /// </summary>
        /// <param name="directory"></param>
        /// <returns></returns>
        public RegistryEntity Load(string directory)
        {
            try
            {
                var props = GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
                RegistryKey keyRoot = RegistryKey.OpenBaseKey(RegRoot, RegView);
                RegistryKey key = null;
                key = keyRoot.OpenSubKey(directory,
                      RegistryKeyPermissionCheck.ReadSubTree, RegistryRights.ExecuteKey);
                foreach (var prop in props)
                {
                    Log4NetHelper.LogInfo("注册表属性名称："+ prop.Name + "是否可写：" + prop.CanWrite);
                    // If the subkey is missing, key is null and every property keeps its default,
                    // e.g. InstallationLocation stays empty.
                    var value = key?.GetValue(prop.Name);
                    Log4NetHelper.LogInfo("注册表属性值："+ value);
                    // SetValue throws when the stored type does not match the property, which
                    // sends Load to the catch and returns null.
                    if (value != null && prop.CanWrite)
                        prop.SetValue(this, value);
                }


                key?.Close();
                return this;
            }
            catch (Exception)
            {
                Log4NetHelper.LogInfo("读取注册表报错！");
                return null;
            }
        }
        protected RegistryView RegView { get; private set; }
        protected RegistryHive RegRoot { get; set; }

    }
}
