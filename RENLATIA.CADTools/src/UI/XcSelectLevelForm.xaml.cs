/*
 * Shows the Revit levels as one CheckBox each in ListBLevels. Each constructor can pre-check boxes
 * either by position in the level list or by level name. The confirm button gathers the checked
 * positions into CheckedIndexs and the names into CheckedNames, and closes only when at least one
 * box is checked. The DataGridCellInfo constructor takes its initial checks from the cell's
 * comma-separated text and, on close, writes the chosen level names back into that cell. A
 * select-all checkbox sets or clears every item.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Arthas.Controls.Metro;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// XcSelectLevelForm.xaml 的交互逻辑
    /// </summary>
    public partial class XcSelectLevelForm : MetroWindow
    {
        public XcSelectLevelForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 选中按钮的index值集合(默认构造函数，不进行此属性的值设定)
        /// </summary>
        public List<int> CheckedIndexs { get; set; }

        /// <summary>
        /// 选中项名称集合(构造函数带入要进行选中的值，目前默认为类型)
        /// </summary>
        public  string CheckedNames { get; set; }

        /// <summary>
        /// 重载构造函数
        /// </summary>
        /// <param name="lstLevel">层地址</param>
        /// <param name="lstCheckedIndex">要选中层项目序列号集合</param>
        public XcSelectLevelForm(List<Autodesk.Revit.DB.Level> lstLevel, List<int> lstCheckedIndex)
            : this()
        {
            InitializeComponent();
            // Item i of ListBLevels always corresponds to lstLevel[i], which is why CheckedIndexs
            // can later be mapped back through lstLevel. An index in lstCheckedIndex that is out
            // of range matches no item, and a repeated index has no further effect.
            for (int i = 0; i < lstLevel.Count; i++)
            {
                CheckBox cb = new CheckBox();
                cb.Content = lstLevel[i].Name;
                cb.IsChecked = false;

                foreach (var dex in lstCheckedIndex)
                {
                    if (i == dex)
                    {
                        cb.IsChecked = true;
                    }
                }

                this.ListBLevels.Items.Add(cb);
            }
        }
        /// <summary>
        /// 楼层对话框选择(兼容编码前)
        /// </summary>
        /// <param name="lstLevel"></param>
        /// <param name="lstCheckedName"></param>
        public XcSelectLevelForm(List<Autodesk.Revit.DB.Level> lstLevel, List<string> lstCheckedName)
            : this()
        {
            InitializeComponent();


            for (int i = 0; i < lstLevel.Count; i++)
            {
                CheckBox cb = new CheckBox();
                cb.Content = lstLevel[i].Name;
                cb.IsChecked = false;

                foreach (var dex in lstCheckedName)
                {
                    // Plain string equality, so matching is exact and case-sensitive: {"1F"}
                    // checks only a level named exactly 1F.
                    if (lstLevel[i].Name == dex)
                    {
                        cb.IsChecked = true;
                    }
                }

                this.ListBLevels.Items.Add(cb);
            }
        }

        /// <summary>
        /// 表格单元格中的楼层选择：单元格中逗号分隔的楼层先勾选，确定后选中的楼层以逗号分隔写回单元格
        /// </summary>
        public XcSelectLevelForm(DataGridCellInfo cellInfo, List<Autodesk.Revit.DB.Level> lstLevel)
            : this(lstLevel, ((cellInfo.Column.GetCellContent(cellInfo.Item) as TextBlock)?.Text ?? "").Split(',').Select(o => o.Trim()).ToList())
        {
            // The cell text "1F, 2F" splits and trims to 1F and 2F, which pre-checks those levels.
            // On close, CheckedIndexs {0,2} over levels 1F, 2F, 3F writes "1F,3F". If the window
            // closes without confirming, CheckedIndexs stays null and the cell is left as it was.
            this.Closed += (sender, e) =>
            {
                if (CheckedIndexs != null)
                    RENLATIA.CADTools.Utils.XcWpfUtils.SetCellContent(cellInfo, string.Join(",", CheckedIndexs.Select(i => lstLevel[i].Name)));
            };
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            // Rebuilt on each click so that an earlier attempt does not add to the result. If
            // nothing is checked, the window stays open with these collections empty.
            CheckedIndexs = new List<int>();
            CheckedNames = "";
            int count = this.ListBLevels.Items.Count;

            for (int i = 0; i < count; i++)
            {
                // The cast holds because the constructors add only CheckBox items.
                System.Windows.Controls.CheckBox cb = (System.Windows.Controls.CheckBox)this.ListBLevels.Items[i];

                if (cb.IsChecked == true)
                {
                    CheckedIndexs.Add(i);
                    // Each name is followed by a space, e.g. "1F 3F ", and a non-empty string is
                    // the test that at least one level was checked.
                    CheckedNames += cb.Content + " ";
                }

            }
            //判断 至少选择一层

            if (CheckedNames != "")
            {
                this.Close();
            }
            else
            {
                MessageBox.Show("至少选择一个楼层", "提示");
                return;
            }

        }

        /// <summary>
        /// Checks every level, including ones the user cleared by hand.
        /// </summary>
        private void CbChooseAll_Checked(object sender, RoutedEventArgs e)
        {

                foreach (var item in this.ListBLevels.Items)
                {
                    var ok = item as CheckBox;
                    ok.IsChecked = true;
                }

            
        }

        private void CbChooseAll_Unchecked(object sender, RoutedEventArgs e)
        {

            foreach (var item in this.ListBLevels.Items)
            {
                var ok = item as CheckBox;
                ok.IsChecked = false;
            }
        }
    }
}
