/*
 * Floor-rebar break dialog that reports its choices through public fields. OK copies the
 * floor-type radio states and the four corner check states into these fields and closes. Cancel
 * closes without writing them, so they keep their defaults (false).
 */
using Arthas.Controls.Metro;
using Autodesk.Revit.DB;
using RENLATIA.Common.Extensions;

namespace RENLATIA.Rebar.UI.View
{
    /// <summary>
    /// FrmBreakFloorRebar.xaml 的交互逻辑
    /// </summary>
    public partial class FrmBreakFloorRebar : MetroWindow
    {

        /// <summary>
        /// The OK handler shown here does not write these three fields.
        /// </summary>
        public string RebarInfo ;
        public bool IsCreateRebar;
        public bool IsHide;

        public bool normalFloorType;
        public bool twoFloorType;

        public bool IsLeftUP;
        public bool IsRightUp ;
        public bool IsLeftDown ;
        public bool IsRightDown;
     

        public FrmBreakFloorRebar()
        {
            InitializeComponent();
        }
      
        private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, System.Windows.RoutedEventArgs e)
        {

            #region 拆分楼板或边标识

            // IsChecked is bool?, so comparing it with true turns both unchecked and indeterminate
            // into false.
            normalFloorType = NormalFloorType.IsChecked == true;
            twoFloorType =TwoFloorType.IsChecked == true;



            // One flag per corner; any combination, including none, can be set.
            IsLeftUP = leftTopRebar.IsChecked == true;
            IsRightUp = rightToprebar.IsChecked == true;
            IsLeftDown = leftBottompRebar.IsChecked == true;
            IsRightDown = rightBottomrebar.IsChecked == true;



            #endregion

            this.Close();
        }
    }
}
