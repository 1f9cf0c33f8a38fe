using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Arthas.Controls.Metro;
using Autodesk.Revit.DB;
using RENLATIA.Common.Helper;
using RENLATIA.Common.Model;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// 勾选图层：列出当前文档中导入的CAD的全部图层
    /// </summary>
    public partial class XcLayerCheckForm : MetroWindow
    {
        /// <summary>
        /// 确定后为 OK，否则为 Cancel
        /// </summary>
        public MyDialogResult Result = MyDialogResult.Cancel;

        /// <param name="isChecked">图层初始是否勾选</param>
        public XcLayerCheckForm(bool isChecked)
        {
            InitializeComponent();
            var layerNames = new FilteredElementCollector(XcRevitGlobleData.Document).OfClass(typeof(ImportInstance))
                .Cast<ImportInstance>()
                .SelectMany(o => o.Category.SubCategories.Cast<Category>().Select(c => c.Name))
                .Distinct()
                .OrderBy(o => o)
                .ToList();
            layerNames.ForEach(name => this.ListBoxLayers.Items.Add(new CheckBox { Content = name, IsChecked = isChecked }));
        }

        /// <summary>
        /// 勾选的图层名称
        /// </summary>
        public List<string> GetSelectedLayerList()
        {
            return this.ListBoxLayers.Items.OfType<CheckBox>().Where(o => o.IsChecked == true).Select(o => o.Content.ToString()).ToList();
        }

        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {
            Result = MyDialogResult.OK;
            this.Close();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            Result = MyDialogResult.Cancel;
            this.Close();
        }
    }
}
