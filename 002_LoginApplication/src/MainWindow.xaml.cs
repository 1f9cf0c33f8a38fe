/*
 * A launcher window that lists the installed application versions recorded in the local-machine
 * registry. On login, it points an add-in manifest at a library beside this executable, copies
 * that manifest into the chosen version's add-ins folder and starts the program. Grid_Loaded fills
 * the combo box through RevitInstationInfo.Load, and btnLogin_Click relies on that list for both
 * the selected item and its display text. Every login attempt ends by closing the window, whether
 * it succeeded or showed an error.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;


namespace LoginApplication
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        private string addInName = "0VelbeTorRebar.addin";
        /// <summary>
        /// The path ends with a separator, so file names such as "login.png" can be appended
        /// directly.
        /// </summary>
        public string BaseFolder = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Images\\");
        public string LoginPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        public string addinPath;

        public MainWindow()
        {
            InitializeComponent();
            // The manifest beside the executable is both the template that btnLogin_Click rewrites
            // in place and the file it copies out.
            addinPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), addInName);
            
        }


        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            ImageBrush imgBrush = new ImageBrush();
            imgBrush.ImageSource = new BitmapImage(new Uri(this.BaseFolder + "login.png"));
            imgBrush.Stretch = Stretch.Uniform;
            this.Background = imgBrush;
            // Fills the version list once the window content has loaded.
            SetReivtVersion();
        }

        private void SetReivtVersion()
        {
            var keys = new List<string> {
                "SOFTWARE\\Autodesk\\Revit\\2016\\REVIT-05:0804",
                "SOFTWARE\\Autodesk\\Revit\\2017\\REVIT-05:0804",
                "SOFTWARE\\Autodesk\\Revit\\2018\\REVIT-05:0804"
            };
            var revitVersions = new List<RevitInstationInfo>();
            foreach (var item in keys)
            {
                var revitVersion = new RevitInstationInfo().Load(item) as RevitInstationInfo;
                // InstallationLocation defaults to an empty string, and Directory.Exists is false
                // for it, so keys that are missing or lack that value are dropped.
                if (Directory.Exists(revitVersion.InstallationLocation))
                {
                    revitVersions.Add(revitVersion);
                }
            }
            cboRevitVersions.DisplayMemberPath = "ProductName";
            cboRevitVersions.ItemsSource = revitVersions;
            // Preselects the first version that was found.
            cboRevitVersions.SelectedIndex = 0;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnLogin_Click(object sender, RoutedEventArgs e)
        {
            var revitVersion = cboRevitVersions.SelectedItem as RevitInstationInfo;

            try
            {
                
                // If nothing is selected, Path.Combine receives null and throws
                // ArgumentNullException, which lands in the general catch below.
                string exePath = Path.Combine(revitVersion?.InstallationLocation,"Revit.exe");
                // Takes the last four characters of the displayed product name as the folder name;
                // for example, text ending in "2017" gives "2017". Text shorter than four
                // characters throws and falls to the general catch.
                var dir = cboRevitVersions.Text.Trim().Substring(cboRevitVersions.Text.Trim().Length- 4, 4);
                string dst = Path.Combine("C:\\ProgramData\\Autodesk\\Revit\\Addins\\"+ dir, addInName);

                XmlDocument xmlDoc = new XmlDocument();
 
                xmlDoc.Load(this.addinPath);

                XmlNode node = xmlDoc.SelectSingleNode("//AddIn"); //跟节点

                if(node!=null)
                {
                    XmlNode assembly = node.SelectSingleNode("Assembly");
                    // Points the manifest at the library in this executable's folder before it is
                    // saved and copied.
                    assembly.InnerText = this.LoginPath+ "\\RENLATIA.Rebar.App.dll";
                }

                xmlDoc.Save(this.addinPath);
                if (System.IO.File.Exists(exePath))
                {
                    // Overwrites any manifest already present in that version's add-ins folder,
                    // then launches the program.
                    File.Copy(this.addinPath, dst, true);
                    System.Diagnostics.Process.Start(exePath);
                }
                else
                {
                    throw new FileNotFoundException("无法启动", exePath);
                }
            }
            catch (System.Security.SecurityException)
            {
                MessageBox.Show("请以管理员身份运行","talneren");
                return;
            }
            catch(FileNotFoundException)
            {
                // This is reached when the executable is missing, and also when the manifest
                // itself cannot be found by Load.
                MessageBox.Show("未发现"+ cboRevitVersions.Text, "talneren");
                return;
            }
            catch(Exception)
            {
                MessageBox.Show("请以管理员身份运行", "talneren");
                return;
            }
            finally
            {
                // Runs after any message box, so the window closes on success and on every handled
                // failure.
                this.Close();
            }

        }

    }
}
