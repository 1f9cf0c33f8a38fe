using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Windows;
using System.Windows.Controls;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.UI.FenleVio
{
    /// <summary>
    /// NodeSettingControl.xaml 的交互逻辑
    /// </summary>
    public partial class NodeSettingControl : UserControl
    {
        public NodeSettingControl()
        {
            InitializeComponent();
        }
        public void SetComboBoxSelectedItem(object item)
        {
            // The item must be an XcNodeInfo, or the cast throws. It is kept in unSaveSection so
            // that later combo changes show the same object again.
            Model.XcNodeInfo XcBeamViewState = (Model.XcNodeInfo)item;
            this.unSaveSection = XcBeamViewState;
            this.nodeData.SelectedObject = XcBeamViewState;
            this.InitSectionUi(this.unSaveSection);
        }

        private void comboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared, and then nothing is refreshed.
            int SelectedCount = this.Image_Combox.SelectedIndex;
            if (SelectedCount >= 0)
            {
                this.InitSectionUi(this.unSaveSection);
                this.Image_Combox.Items.Refresh();
            }
            else
            {
                return;
            }
        }

        public XcNodeInfo unSaveSection = null;

        private void InitSectionUi(XcNodeInfo section)
        {
            // The property grid edits this object directly.
            this.nodeData.SelectedObject = section;
            this.tet_configure.Text = "配置：" + Image_Combox.Text;
        }
    }
}
