/*
 * Dialog for choosing one of three beam node levels. On OK it writes the matching label into the
 * caller's TextBox and closes with true; Cancel closes with false.
 */
using Arthas.Controls.Metro;
using System.Windows;
using System.Windows.Controls;


namespace RENLATIA.Rebar.UI.SpecialWindows.PropertyWindows
{
    /// <summary>
    /// 梁节点设置
    /// </summary>
    public partial class BeamNodeSelect : MetroWindow
    {
        /// <summary>
        /// Holds whatever object the caller passed. Replacing this field later does not change the
        /// caller's own variable.
        /// </summary>
        public LLBaseNode llBaseNode;
        private int elemID;
        private TextBox textBox;
        string DbName;

        public BeamNodeSelect()
        {

            InitializeComponent();
        }

        /// <summary>
        /// The ref parameter only supplies the current object; the chosen level goes back to the
        /// caller through tb. dbName is stored but not read anywhere in this class.
        /// </summary>
        public BeamNodeSelect(TextBox tb, int id,ref LLBaseNode _llBaseNode, string dbName)
        {
            InitializeComponent();
            llBaseNode = _llBaseNode;
            this.textBox = tb;
            this.elemID = id;

            this.list.Focus();
            DbName = dbName;
        }



        /// <summary>
        /// Returns early while win is still null. Otherwise it clears win's DataContext on every
        /// selection, and moves focus to win only when the first item is selected.
        /// </summary>
        private void ListBoxItem_Selected(object sender, RoutedEventArgs e)
        {
            if (win == null)
            {
                return;
            }
            this.win.DataContext = null;

            if (this.item1.IsSelected)
            {
                this.win.Focus();
            }


        }

        /// <summary>
        /// Each selected item overwrites the text in turn. If no item is selected, the text stays
        /// unchanged and the dialog still closes with true.
        /// </summary>
        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            if (item1.IsSelected)
            {
                textBox.Text = "一级节点";
            }
            if (item2.IsSelected)
            {
                textBox.Text = "二级节点";
            }

            if (item3.IsSelected)
            {
                textBox.Text = "三级节点";
            }
            this.DialogResult = true;


        }

        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }


    }
}
