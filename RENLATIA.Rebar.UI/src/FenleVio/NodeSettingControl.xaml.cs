using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Windows;
using System.Windows.Media.Imaging;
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
            int SelectedCount = this.cb.SelectedIndex;
            if (SelectedCount >= 0)
            {
                this.InitSectionUi(this.unSaveSection);
                this.cb.Items.Refresh();
            }
            else
            {
                return;
            }
        }

        public XcNodeInfo unSaveSection = null;

        /// <summary>
        /// The node settings of the member type this tab shows.
        /// </summary>
        public object Curritem { get; set; }

        /// <summary>
        /// The drawings of the node being shown, and the name of the node being edited.
        /// </summary>
        public XcNodeItems SourceNodeItemsData { get; set; }

        public string NodeEditName { get; set; }

        /// <summary>
        /// The saved choices of the node, and the path of its drawing as saved.
        /// </summary>
        public XcNodeSetItemInfo NodeSetItemInfo { get; set; }

        public string Nodexml { get; set; }

        private Uri imageUri;

        /// <summary>
        /// The drawing shown: setting it shows the image at that address.
        /// </summary>
        public Uri ImageUri
        {
            get { return imageUri; }
            set
            {
                imageUri = value;
                this.imageViewer.Source = value == null ? null : new BitmapImage(value);
            }
        }

        private void InitSectionUi(XcNodeInfo section)
        {
            // The property grid edits this object directly.
            this.nodeData.SelectedObject = section;
            this.tet_configure.Text = "配置：" + cb.Text;
        }
    }
}
