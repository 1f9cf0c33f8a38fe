using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Arthas.Controls.Metro;
using Autodesk.Revit.DB;
using RENLATIA.Common;
using RENLATIA.Common.Extensions;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.UIHelper;
using RENLATIA.Rebar.Utils;

namespace RENLATIA.Rebar.UI.View
{
    /// <summary>
    /// FrmFloorCornerRebar.xaml 的交互逻辑
    /// </summary>
    public partial class FrmFloorCornerRebar : MetroWindow
    {

        public List<XYZ> FloorDirectionList; //板边方向线

        public RalvoZaInfo RebarInfo;

        public int ArrarLenth;

        public bool IsCreateRebar;

        public bool IsHide;

        /// <summary>
        /// Values are exposed as public fields: the caller gives FloorDirectionList, OK writes the
        /// others.
        /// </summary>
        public FrmFloorCornerRebar()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reads the bar text (a bar with its spacing, such as "C10@150") and the length; where
        /// either is missing it warns and stays open.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            RalvoZaGeo geo = RebarBaseUtil.RevitBarInfo(txtRebarInfo.Text);
            if (geo == null || geo.Spacing <= 0)
            {
                this.ShowMessageWarnning("请补全钢筋信息");
                return;
            }
            RebarInfo = new RalvoZaInfo();
            RebarInfo.RebarGeos.Add(geo);
            if (!int.TryParse(txtArrarLenth.Text, out ArrarLenth) || ArrarLenth <= 0)
            {
                this.ShowMessageWarnning("请补全布置长度");
                return;
            }
            IsCreateRebar = IsCreatRebar.IsChecked == true;
            IsHide = cbHide.IsChecked == true;
            DialogResult = true;
            this.Close();
        }
    }
}
