/*
 * Dialog for slab bars that cross an opening (板筋横跨洞口). Two panels share one SlabSpreadRebarModel:
 * a grid of per-side spread rows and a panel for the other setting. Radio buttons switch which
 * panel is shown. On OK the model rebuilds its text and the dialog closes with true. A snapshot
 * taken at opening lets JudgeChange report whether the two spread properties were changed.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Arthas.Controls.Metro;
using System.Windows.Media.Animation;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.UI.FenleVio;

namespace RENLATIA.Rebar.UI.SpecialWindows.XcCalculateWindows
{
    /// <summary>
    /// 板筋横跨洞口窗口
    /// </summary>
    public partial class SlabSpreadRebarWindows : MetroWindow
    {
        #region  变量
        private SlabSpreadRebarModel model ;
        /// <summary>
        /// Holds only AllSpreadProperty and SingleSpreadProperty as they were when the dialog
        /// opened.
        /// </summary>
        private SlabSpreadRebarModel bk;
        private TextBox textBox;
        #endregion

        public SlabSpreadRebarWindows()
        {
            
            InitializeComponent();

        }

        public SlabSpreadRebarWindows(SlabSpreadRebarModel _model,TextBox _textBox)
        {
            
            InitializeComponent();
            this.model = _model;
            this.sprStackPanel.DataContext = _model;
            this.sameSprStackpanel.DataContext = _model;
            this.textBox = _textBox;

            // The snapshot is taken after the DataContexts are set but before the radio button is
            // checked, so it records the values the model arrived with.
            this.BKData();

            // Hides sameSprStackpanel when the model is set to all-spread.
            if (_model.AllSpreadProperty == (int)SlabSpreadRebarModel.SingleSpreadSetting.AllSpread)
            {
                if (this.sameSprStackpanel.Visibility != Visibility.Collapsed)
                {
                    this.sameSprStackpanel.Visibility = Visibility.Collapsed;

                }
            }
            // The all-spread radio is checked only when the model holds that setting. Its Checked
            // handler then hides sprStackPanel.
            if (_model.AllSpreadProperty == (int)SlabSpreadRebarModel.SingleSpreadSetting.AllSpread)
            {
                rad_AllSpread.IsChecked = true;
            }

            this.Tex_Spread.Focus();
        }

        /// <summary>
        /// Copies only the two properties that JudgeChange compares; edits to grid rows are not
        /// captured.
        /// </summary>
        private void BKData()
        {
            this.bk = new SlabSpreadRebarModel();
            this.bk.AllSpreadProperty = model.AllSpreadProperty;
            this.bk.SingleSpreadProperty = model.SingleSpreadProperty;
        }


        private void rad_AllSpread_Checked(object sender, RoutedEventArgs e)
        {
            // Checked handlers can run inside InitializeComponent before the named panel fields
            // are assigned, so a null panel means there is nothing to change yet.
            if (this.sprStackPanel == null)
            {
                return;
            }

            if (this.sprStackPanel.Visibility != Visibility.Collapsed)
            {
                this.sprStackPanel.Visibility = Visibility.Collapsed;
               
            }
        }


        private void rad_spread_Checked(object sender, RoutedEventArgs e)
        {
            if (this.sameSprStackpanel == null)
            {
                return;
            }
            // Choosing single spread hides the grid panel and shows the other panel.
            if (this.sameSprStackpanel.Visibility != Visibility.Collapsed)
            {
                this.sameSprStackpanel.Visibility = Visibility.Collapsed;

            }
            if (this.sprStackPanel != null)
            {
                this.sprStackPanel.Visibility = Visibility.Visible;
            }
        }

        private void btn_Add_Click(object sender, RoutedEventArgs e)
        {
            // Each new row starts with "L" for the lae on both sides and "宽" for the spread on
            // both sides.
            var a = this.dataGrid.ItemsSource as ObservableCollection<SlabSperadRebarProperty>;

            if (a != null)
            {
                a.Add(new SlabSperadRebarProperty() { Left_Lae = "L", Left_Spread = "宽", Right_Lae = "L", Right_Spread = "宽" });

            }
        }

        private void btn_del_Click(object sender, RoutedEventArgs e)
        {
            var datagrid = this.dataGrid.ItemsSource as ObservableCollection<SlabSperadRebarProperty>;

            if (datagrid != null)
            {
                // An index of 0 or less returns early, so the first row can never be deleted, and
                // nothing happens when no row is selected (-1).
                if (this.dataGrid.SelectedIndex <= 0)
                {
                    return;
                }
                // Requires at least two rows, so at least one row always remains.
                if (datagrid.Count > 1)
                {
                    datagrid.RemoveAt(this.dataGrid.SelectedIndex);
                    
                }
            }
        }

        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            // The model updates its text from the current settings before the dialog closes with
            // true.
            this.model.AllSpreadPropertySetText();
            this.DialogResult = true;
        }

        /// <summary>
        /// Sets no DialogResult and does not close the window.
        /// </summary>
        private void btn_cancell_Click(object sender, RoutedEventArgs e)
        {
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {

        }
        /// <summary>
        /// Returns true only when both properties still equal the snapshot; a change in either one
        /// makes the result false.
        /// </summary>
        private bool JudgeChange()
        {
            bool IsTrue = true;
            if(this.bk.AllSpreadProperty != model.AllSpreadProperty )
            {
                IsTrue = false;

            }
            if (this.bk.SingleSpreadProperty != model.SingleSpreadProperty)
            {
                IsTrue = false;

            }
            return IsTrue;
        }
    }
}
