using System;
using System.IO;
using Autodesk.Revit.DB;
using RENLATIA.CADTools.Utils;
using Xunit;

namespace RENLATIA.CADTools.Tests
{
    /// <summary>
    /// Where the CAD commands keep the tables and inputs of a project, and how they read them back.
    /// </summary>
    public class ConfigurationTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "cadtools" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(root)) Directory.Delete(root, true);
        }

        [Fact]
        public void LevelTablesLieUnderTheProjectFolderAndReadBack()
        {
            // The model sits in <root>/proj.v2/ABCDE123/Model; the project folder is ABCDE123, and a
            // name longer than five characters loses its first five in the file name. The dot of
            // proj.v2 does not cut the folder made for the file.
            var doc = new Document("a") { PathName = Path.Combine(root, "proj.v2", "ABCDE123", "Model", "a.rvt") };

            var path = XcConfigurationUtils.GetConfigFilePath(doc, "一楼", "负筋表单", ".xml");

            Assert.Equal(Path.Combine(root, "proj.v2", "ABCDE123", "Rebar", "表单信息", "一楼", "123负筋表单.xml"), path);
            Assert.Equal("", XcConfigurationUtils.ReadConfigInfo(path));
            File.WriteAllText(path, "C8@200");
            Assert.Equal("C8@200", XcConfigurationUtils.ReadConfigInfo(path));
        }
    }
}
