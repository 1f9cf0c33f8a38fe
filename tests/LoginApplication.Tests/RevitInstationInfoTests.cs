/*
 * Checks that RevitInstationInfo.Load fills its properties from the values of a registry key under
 * HKEY_LOCAL_MACHINE, and that it keeps its defaults when the key does not exist.
 */
using System;
using LoginApplication;
using Microsoft.Win32;
using Xunit;

namespace LoginApplication.Tests
{
    public class RevitInstationInfoTests
    {
        [Fact]
        public void LoadReadsTheInstalledEditionFromTheRegistry()
        {
            // The random eight-character suffix keeps this key apart from any real installation
            // and from other runs of the test.
            string path = "SOFTWARE\\Autodesk\\Revit\\2019\\REVIT-05:" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // On a 64-bit system the 64-bit view is opened, so the key is not redirected into the
            // 32-bit part of the registry; writing under HKEY_LOCAL_MACHINE needs administrative
            // rights.
            RegistryKey root = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32);
            using (RegistryKey key = root.CreateSubKey(path))
            {
                key.SetValue("ProductName", "Autodesk Revit 2019");
                key.SetValue("InstallationLocation", "/opt/Revit 2019");
                // A value that matches no property must be skipped, and SerialNumber, given no
                // value, has to stay null.
                key.SetValue("Unrelated", "ignored");
            }
            try
            {
                var info = (RevitInstationInfo)new RevitInstationInfo().Load(path);

                Assert.Equal("Autodesk Revit 2019", info.ProductName);
                Assert.Equal("/opt/Revit 2019", info.InstallationLocation);
                Assert.Null(info.SerialNumber);
            }
            finally
            {
                // The key tree is removed even when an assertion fails, so no test key is left
                // behind.
                root.DeleteSubKeyTree(path);
            }
        }

        [Fact]
        public void LoadOfAMissingKeyLeavesTheDefaults()
        {
            var info = (RevitInstationInfo)new RevitInstationInfo().Load("SOFTWARE\\Autodesk\\Revit\\1999\\missing");

            // With no key, the two defaults differ: InstallationLocation stays an empty string
            // while ProductName stays null.
            Assert.Equal(string.Empty, info.InstallationLocation);
            Assert.Null(info.ProductName);
        }
    }
}
