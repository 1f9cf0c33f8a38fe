/*
 * Launcher window: on load it shows Images\login.png as the background and fills the version combo
 * box with editions found in the registry. On login it rewrites the manifest's Assembly path and
 * copies the manifest into the Addins folder for that version. It then starts Revit.exe and closes
 * the window. addinPath is set in the constructor, so it exists before any click.
 */
using Arthas.Controls.Metro;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using RENLATIA.Common;

namespace LoginApplication {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {
        /// <summary>
        /// Manifest file name, used both for the source copy beside the executable and as the file
        /// name in the target Addins folder.
        /// </summary>
        private readonly string addInName = "0GartaBex.addin";

        /// <summary>
        /// 基础路径
        /// </summary>
        public string BaseFolder = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Images\\");
        public string LoginPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        public MainWindow() {
            InitializeComponent();
            addinPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), addInName);

        }

        private void Grid_Loaded(object sender, RoutedEventArgs e) {
            ImageBrush imageBrush = new ImageBrush();
            // BaseFolder already ends in a backslash, so plain concatenation gives the path to
            // login.png.
            imageBrush.ImageSource = new BitmapImage(new Uri(BaseFolder + "login.png"));
            imageBrush.Stretch = Stretch.Uniform;
            this.Background = imageBrush;
            SetReivtVersion();

        }

        /// <summary>
        /// 设置Revit版本信息到选择框
        /// </summary>
        private void SetReivtVersion() {

            List<string> regeditPaths = new List<string> {
                //2016
                "SOFTWARE\\Autodesk\\Revit\\2016\\REVIT-05:0804",
                //2017
                "SOFTWARE\\Autodesk\\Revit\\2017\\REVIT-05:0804",
                //2018
                "SOFTWARE\\Autodesk\\Revit\\2018\\REVIT-05:0804",
                //2019
                "SOFTWARE\\Autodesk\\Revit\\2019\\REVIT-05:0804",
                //2020
                "SOFTWARE\\Autodesk\\Revit\\2020\\REVIT-05:0804",
            };
            List<RevitInstationInfo> versionItems = new List<RevitInstationInfo>();

            foreach (var createPath in regeditPaths) {

                RevitInstationInfo version = new RevitInstationInfo().Load(createPath) as RevitInstationInfo;
                // Load can return null; such an edition is skipped.
                if (version == null) continue;
                Log4NetHelper.LogInfo("读取注册表路径："+ version.InstallationLocation);
                // Only editions whose recorded install folder exists are offered; a missing subkey
                // leaves InstallationLocation empty, so that edition is dropped here.
                if (!string.IsNullOrEmpty(version.InstallationLocation) && Directory.Exists(version.InstallationLocation))
                {
                    versionItems.Add(version);
                    
                }
                else
                {
                    Log4NetHelper.LogInfo("不存在该注册表路径：" + version.InstallationLocation);
                }




            }

            // The displayed text is ProductName, which the login handler later cuts to get the
            // version folder name.
            cboRevitVersions.DisplayMemberPath = "ProductName";
            cboRevitVersions.ItemsSource = versionItems;
            cboRevitVersions.SelectedIndex = 0;

        }

        public string addinPath=null;

        private void btnCancel_Click(object sender, RoutedEventArgs e) {
            this.Close();
        }

        private void btnLogin_Click(object sender, RoutedEventArgs e) {
            var revitInstationInfo = cboRevitVersions.SelectedItem as RevitInstationInfo;

            try
            {






                    // This inner try only guards the log line: with no selection, the error is
                    // logged and handling goes on to the path build below.
                    try
                    {
                        Log4NetHelper.LogInfo("登录事件路径：" + revitInstationInfo.InstallationLocation);
                    }
                    catch (Exception)
                    {

                        Log4NetHelper.LogError("启动路径出现问题！");
                       
                    }
                   
                // With no selection the combined path cannot be built, and the exception falls to
                // the general handler.
                var fullName = Path.Combine(revitInstationInfo?.InstallationLocation, "Revit.exe");
                Log4NetHelper.LogInfo("启动整体路径：" + fullName);
                // Takes the last four characters of the displayed text: a ProductName ending in
                // "2019" gives "2019" and the target folder Addins\2019.
                string versionStr = cboRevitVersions.Text.Trim().Substring(cboRevitVersions.Text.Trim().Length - 4, 4);

                Log4NetHelper.LogInfo("启动Revit版本号：" + versionStr);
                var target = Path.Combine(@"C:\ProgramData\Autodesk\Revit\Addins\" + versionStr, addInName);


                XmlDocument document = new XmlDocument();
                // With no resolver, external DTDs or entities referenced by the manifest are not
                // fetched.
                document.XmlResolver = null;
                document.Load(addinPath);
                XmlNode xmlNode = document.SelectSingleNode("//AddIn");
                if (xmlNode != null)
                {
                    XmlNode assemblyNode = xmlNode.SelectSingleNode("Assembly");
                    // Points the manifest at the DLL in the launcher's own folder, wherever the
                    // launcher is installed.
                    assemblyNode.InnerText = LoginPath + "\\RENLATIA.Rebar.App.dll";
                }




                // Saved before the copy, so the file copied below carries the rewritten assembly
                // path.
                document.Save(addinPath);




                if (File.Exists(fullName)) {

                    File.Copy(addinPath, target, true);
                    Process.Start(fullName);





                }
                else {
                    // Thrown so that a missing executable shares the FileNotFoundException message
                    // below.
                    throw new FileNotFoundException("无法启动", fullName);
                }
            }
            catch (System.Security.SecurityException)
            {
                MessageBox.Show("请以管理员身份运行", "talneren");
                
            }
            catch (FileNotFoundException) {
                MessageBox.Show("未发现" + cboRevitVersions.Text, "talneren");
                return;

            }
            catch (Exception) {

                MessageBox.Show("请以管理员身份运行", "talneren");
                

            }

            finally {
                // Runs after every branch, including the return above, so the window closes
                // whatever the outcome of the click.
                this.Close();
            }

        }


    }
}
