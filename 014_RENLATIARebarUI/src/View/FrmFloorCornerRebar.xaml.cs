using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Arthas.Controls.Metro;
using Autodesk.Revit.DB;
using RENLATIA.Common;
using RENLATIA.Common.Extensions;
using RENLATIA.Common.Revit.Model.Rebar;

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
        /// Values are exposed as public fields. Neither button handler here writes to them, so they
        /// keep whatever the caller assigned.
        /// </summary>
        public FrmFloorCornerRebar()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
         

            this.Close();
        }
    }
}
