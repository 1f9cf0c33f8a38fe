/*
 * Makes sure Revit has a shared parameter file and opens it; when a new one is needed, an empty
 * file is made in the Config folder beside the assembly.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RENLATIA.Common.Revit
{
    /// <summary>
    /// 通用工具
    /// </summary>
    public class XcGeneralUtilitys
    {
        /// <summary>
        /// 程序未设共享参数文件或文件不存在时，在程序目录 Config 下新建并设为当前文件；返回打开的共享参数文件
        /// </summary>
        public DefinitionFile CreateSharedParameterFileAndSave(UIApplication uiApp, List<string> nameList)
        {
            var app = uiApp.Application;
            // A configured path that points to a missing file is treated the same as having no
            // path.
            if (string.IsNullOrEmpty(app.SharedParametersFilename) || !File.Exists(app.SharedParametersFilename))
            {
                string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Config", "SharedParameters.txt");
                // An existing Config file is reused, not overwritten.
                if (!File.Exists(path))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    // Creates an empty text file in UTF-16 encoding.
                    File.WriteAllText(path, string.Empty, Encoding.Unicode);
                }
                // This is an application-wide setting, so it stays in place for later commands in
                // the session.
                app.SharedParametersFilename = path;
            }
            return app.OpenSharedParameterFile();
        }
    }
}
