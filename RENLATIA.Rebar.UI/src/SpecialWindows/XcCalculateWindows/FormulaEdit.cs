/*
 * Formula editor dialog bound to a FormulaEditModel. OK closes with true only when the grid holds
 * an ObservableCollection<FormulaEditValue> and the model's expression ValueAdd is not empty;
 * otherwise the dialog stays open.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Arthas;
using Arthas.Controls.Metro;
using Arthas.Controls;
using System.Windows.Media.Animation;
using RENLATIA.Rebar.UI.FenleVio;
using RENLATIA.Common;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.UI.SpecialWindows.XcCalculateWindows
{
    /// <summary>
    /// 公式编辑器
    /// </summary>
    public partial class FormulaEdit : MetroWindow
    {
        #region 变量
        private TextBox textBox;
        private FormulaEditModel moedel ;
        /// <summary>
        /// Holds a copy of ValueAdd taken when the dialog opens; only that one property is copied.
        /// </summary>
        private FormulaEditModel bk;
        #endregion

        public FormulaEdit()
        {
            
            InitializeComponent();

        }

        public FormulaEdit(FormulaEditModel _model,TextBox _textBox)
        {
            
            InitializeComponent();

            this.textBox = _textBox;
            this.DataContext = _model;
            this.moedel = _model;
            bk = new FormulaEditModel();
            bk.ValueAdd = _model.ValueAdd;

        }

        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {

            var obj = dataGrid.ItemsSource as System.Collections.ObjectModel.ObservableCollection<FormulaEditValue>;
            // If the grid's ItemsSource is missing or of another type, OK does nothing and shows
            // no message.
            if (obj == null)
            {
                return;
            }
            // Both null and an empty string are rejected; a string of spaces passes.
            if (moedel.ValueAdd == null || moedel.ValueAdd == string.Empty)
            {
                XCMessageBox.Show("请输入表达式", "提示");
                return;
            }
            this.DialogResult = true;
        }

        /// <summary>
        /// Sets no DialogResult and does not close the window.
        /// </summary>
        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
        }

        private void MetroWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
           
        }
    }
}
