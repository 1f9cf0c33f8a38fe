/*
 * Builds paths for form and configuration files stored beside a Revit project, reads and writes
 * those files as UTF-8 text, and adds family parameters inside transactions. Each path builder
 * starts from the document's PathName and goes up two folders to a project folder. It places the
 * file under that folder's Rebar subfolder and creates the target directory before returning, so
 * ReadConfigInfo and WriteConfigInfo can use the result directly. The parameter methods work
 * through doc.FamilyManager, so they need a family document. They call IsContainProjectParam first
 * so that names already present are skipped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.Common;

namespace RENLATIA.CADTools.Utils
{
    public class XcConfigurationUtils
    {
        public const string NagativeRebarDetailProfileSaveName = "负筋轮廓信息-";

        /// <summary>
        /// Path builders concatenate fileExtension directly after the name, so the dot must be part
        /// of the argument.
        /// </summary>
        public const string JsonFileExtension = ".json";

        /// <summary>
        /// 负筋创建界面配置文件名
        /// </summary>
        public const string NagativeRebarCreateInfoSaveName = "负筋创建界面配置.json";

        /// <summary>
        /// 获取执行命令的文档名称
        /// </summary>
        [Arthas]
        public static string GetTitle(Document doc)
        {
            string docTitle = doc.Title;
            // Cuts at the first dot, so "A.b.rvt" gives "A". A title with no dot, or one whose
            // first character is a dot (pos 0), is returned unchanged.
            int pos = docTitle.IndexOf(".");
            if (pos > 0)
            {
                docTitle = docTitle.Substring(0, pos);
            }
            return docTitle;
        }

        /// <summary>
        /// 获取文档所在文件夹路径
        /// </summary>
        /// <param name="doc">文档</param>
        [Arthas]
        public static string GetPath(Document doc)
        {
            string docPath = doc.PathName;
            // Keeps everything before the last backslash, e.g. "C:\P\m.rvt" becomes "C:\P". A path
            // without a backslash is returned as is.
            int pos = docPath.LastIndexOf(@"\");
            if (pos > 0)
            {
                docPath = docPath.Substring(0, pos);
            }
            return docPath;
        }

        /// <summary>
        /// 根据文档路径,生成配置文件路径
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="fileName">配置文件名</param>
        /// <param name="fileExtension">配置文件扩展名</param>
        [Arthas]
        public static string GetConfigFilePath1(Document doc, string level, string fileName, string fileExtension)
        {
            string curSaveFilePath = "";
            if (!string.IsNullOrEmpty(doc.PathName))
            {
                // GetParent gives the folder holding the model, and its Parent is one level
                // higher; that folder's own name prefixes the file name. E.g. D:\P1\M\a.rvt with
                // level 一楼, fileName X and extension .xml gives D:\P1\Rebar\表单信息\一楼\P1X.xml.
                var projectFolderPath = Directory.GetParent(doc.PathName).Parent.FullName;
                string projectFolderName = Path.GetFileName(projectFolderPath);
                curSaveFilePath = Path.Combine(projectFolderPath, "Rebar", "表单信息", level, projectFolderName + fileName + fileExtension);
            }
            Directory.CreateDirectory(curSaveFilePath.MidStrEx("", "."));
            return curSaveFilePath;
        }

        /// <summary>
        /// 根据文档路径,生成配置文件路径
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="fileName">配置文件名</param>
        /// <param name="fileExtension">配置文件扩展名</param>
        [Arthas]
        public static string GetConfigFilePath(Document doc, string level, string fileName, string fileExtension)
        {
            string curSaveFilePath = "";
            if (!string.IsNullOrEmpty(doc.PathName))
            {
                var projectFolderPath = Directory.GetParent(doc.PathName).Parent.FullName;
                string projectFolderName = Path.GetFileName(projectFolderPath);
                var fileNameConverted = "";
                // Project folder names longer than five characters lose their first five
                // characters, e.g. "ABCDE-Tower" contributes "-Tower". Names of five characters or
                // fewer are used whole.
                if (projectFolderName.Length>5)
                {
                    fileNameConverted = projectFolderName.Substring(5) + fileName + fileExtension;
                }
                else
                {
                    fileNameConverted= projectFolderName  + fileName + fileExtension;
                }
                curSaveFilePath = Path.Combine(projectFolderPath, "Rebar", "表单信息", level,  fileNameConverted);
            }
            // GetDirectoryName strips the file name, so the level folder already exists when the
            // path is returned and callers can open the file for writing straight away.
            Directory.CreateDirectory(Path.GetDirectoryName(curSaveFilePath));
            return curSaveFilePath;
        }

        /// <summary>
        /// 根据文档路径,生成配置文件路径
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="fileName">配置文件名</param>
        /// <param name="fileExtension">配置文件扩展名</param>
        [Arthas]
        public static string GetNagativeDetailGroupFile(Document doc, string fileName, string fileExtension)
        {
            string curSaveFilePath = "";
            if (!string.IsNullOrEmpty(doc.PathName))
            {
                var projectFilePath = Directory.GetParent(doc.PathName).Parent.FullName;

                string projectFolderName = Path.GetFileName(projectFilePath);

                // Unlike the form paths there is no level folder. The file goes directly into
                // Rebar\配置文件 and is named with the full project folder name.
                curSaveFilePath = Path.Combine(projectFilePath, "Rebar", "配置文件", projectFolderName + fileName + fileExtension);
            }
            Directory.CreateDirectory(curSaveFilePath.MidStrEx("", "."));

            return curSaveFilePath;
        }

        /// <summary>
        /// 创建参数,因为创建立面视图中的负筋时,族需要指定自身模型线实例参数作为辅助点.
        /// </summary>
        [Arthas]
        public static void AddParamName(ExternalCommandData cmdData, List<string> nameList, BuiltInCategory bic, ParameterType paramType, bool isVisible)
        {
            UIDocument uiDoc = cmdData.Application.ActiveUIDocument;
            Document doc = uiDoc.Document;
            using (Transaction curTrans = new Transaction(doc, "添加图元参数.lrs"))
            {
                curTrans.Start();

                try
                {
                    var elementCategory = doc.Settings.Categories.get_Item(bic);
                    // The parameter group is copied from the family's existing WorkPlaneReference
                    // parameter. If reading it throws, the empty catch ends the method and the
                    // uncommitted transaction is rolled back when disposed.
                    var group = doc.FamilyManager.get_Parameter("WorkPlaneReference").Definition.ParameterGroup;//指定参数在类型属性编辑窗口显示

                    foreach (var name in nameList)
                    {
                        if (IsContainProjectParam(doc, name)) continue;
                        // The final false argument makes each new parameter a type parameter
                        // rather than an instance parameter.
                        var curParam = doc.FamilyManager.AddParameter(name
                                            , group
                                            , paramType
                                            , false);
                        //設置是否顯示
                        XcParameter parameter = new XcParameter(doc, elementCategory);
                        // isVisible is stored as 1 or 0 through XcParameter. The shared-parameter
                        // details XcParameter reports are then registered with the application for
                        // OST_MechanicalEquipment.
                        parameter.SetParameterValue(curParam, isVisible ? 1 : 0);
                        var sp = parameter.GetShareParameter(curParam);
                        RevitShareParameterManage.AddSharedParameter
                                    (cmdData.Application
                                    , sp.GroupName, sp.ParamName, false
                                    , BuiltInCategory.OST_MechanicalEquipment, true);
                    }
                    doc.Regenerate();
                    curTrans.Commit();
                    if (doc.IsModifiable)
                    {

                        MessageBox.Show("三维视图模型线识创建失败");
                    }
                }
                catch
                {

                }
            }
        }

        [Arthas]
        public static void AddParameters(Autodesk.Revit.UI.ExternalCommandData commandData)
        {
            Document doc = commandData.Application.ActiveUIDocument.Document;
            using (Transaction curTrans = new Transaction(doc, "添加图元参数.lrs"))
            {
                //开启事务
                curTrans.Start();
                try
                {
                    // Only one name is handled. It becomes an instance parameter (true) of type
                    // Number in PG_DATA with value 0, and it is skipped if present, so running the
                    // method again does not throw.
                    List<string> list = new List<string>() { "转动角度" };
                    var elementCategory = doc.Settings.Categories.get_Item(BuiltInCategory.OST_GenericAnnotation);

                    //创建族类型参数
                    var group = BuiltInParameterGroup.PG_DATA;//指定参数在类型属性编辑窗口显示

                    foreach (var name in list)
                    {
                        if (IsContainProjectParam(doc, name)) continue;

                        //创建族参数
                        var curParam = doc.FamilyManager.AddParameter(name
                                            , group
                                            , ParameterType.Number
                                            , true);


                        XcParameter parameter = new XcParameter(doc, elementCategory);
                        //設置參數值
                        parameter.SetParameterValue(curParam, 0);
                    }
                    doc.Regenerate();
                    curTrans.Commit();
                    // Success and failure are both reported by message box. On failure Commit is
                    // never reached, so disposal rolls the transaction back.
                    XCMessageBox.Show("创建族参数成功！", "提示");
                }
                catch (Exception ex)
                {
                    XCMessageBox.Show(ex.Message, "错误提示");
                }
            }
        }

        /// <summary>
        /// 读取配置文档
        /// </summary>
        [Arthas]
        public static string ReadConfigInfo(string configPath)
        {
            string configInfo = "";

            // A missing file returns the initial configInfo unchanged instead of throwing.
            if (File.Exists(configPath))
            {
                StreamReader reader = new StreamReader(configPath, Encoding.UTF8);
                configInfo = reader.ReadToEnd();
                reader.Close();
                reader.Dispose();
            }
            return configInfo;
        }

        /// <summary>
        /// 检测是否存在名称相同的项目参数
        /// </summary>
        [Arthas]
        public static bool IsContainProjectParam(Document doc, string paramName)
        {
            // Walks every family parameter and compares Definition.Name with ordinal,
            // case-sensitive equality, stopping at the first match.
            var iter = doc.FamilyManager.Parameters.ForwardIterator();
            while (iter.MoveNext())
            {
                if ((iter.Current as FamilyParameter).Definition.Name == paramName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 配置最终配筋参数至配置文档
        /// </summary>
        [Arthas]
        public static bool WriteConfigInfo(string lastInputInfo, string configPath, bool append = false)
        {
            bool isSavedSuccess = false;
            FileStream fs;
            // Append mode opens or creates the file and writes at its end; otherwise
            // FileMode.Create truncates or creates it. File.Open sits outside the try, so an error
            // opening the file reaches the caller without the message box.
            if (append)
            {
                fs = File.Open(configPath, FileMode.Append, FileAccess.Write);
            }
            else
            {
                fs = File.Open(configPath, FileMode.Create, FileAccess.Write);
            }
            try
            {
                StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
                sw.Write(lastInputInfo);
                sw.Close();
                sw.Dispose();
                isSavedSuccess = true;
            }
            catch (Exception ex)
            {
                XCMessageBox.Show("保存历史界面结果失败!" + ex.Message, "保存界面结果", MessageBoxImage.Error);
            }
            finally
            {
                // Closing the writer already closes fs. Closing fs again here has no further
                // effect on success, and still releases the handle when writing failed.
                fs.Close();
                fs.Dispose();
            }
            return isSavedSuccess;
        }
    }
}
