/*
 * Shows a dialog that collects the settings for creating door lintels and, optionally, door-side
 * columns. On load it lists the bar types that pass Tools.Judge_RebarBarType and fills a level
 * list sorted by elevation. Either confirm button sets the mode flags and DialogResult, then calls
 * GetValue, which turns the level selection and text boxes into the public fields. A failed check
 * or a conversion exception sets Istrue and DialogResult back to false. GetLevelList must run
 * before GetValue, because the selected names are matched against the levels it stores.
 */
using Arthas.Controls.Metro;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENLATIA.Rebar.UI.Revit;

namespace RENLATIA.Rebar.UI.View.BuildAndBarView {
    /// <summary>
    /// FrmCreatDoorLintel.xaml 的交互逻辑
    /// </summary>
    public partial class FrmCreateDoorLintel : MetroWindow {
        /// <summary>
        /// Document from the constructor; the bar-type and level queries run against it.
        /// </summary>
        Document _doc;
        public double longOffset;
        /// <summary>
        /// beamHeigth and beamWidth are parsed in GetValue and must be greater than 0, or the
        /// dialog result turns false.
        /// </summary>
        public double beamHeigth;

        public double beamWidth;

        public double colunmHeigth;

        public double columnWidth;


        /// <summary>
        /// Confirm buttons set this to true before GetValue runs, so it ends true only if no check
        /// fails and no exception is thrown; cancel sets it to false.
        /// </summary>
        public bool Istrue;

        /// <summary>
        /// Mirrors the column checkbox; when false, GetValue skips reading and checking the column
        /// size and bar fields.
        /// </summary>
        public bool isCreateDoorColunm;

        /// <summary>
        /// True when at least one level was selected at confirm time; levelList is rebuilt only in
        /// that case.
        /// </summary>
        public bool levelOrSelected;

        /// <summary>
        /// btnTwoPoint_Click sets this to true and btnSure_Click sets it to false, so it tells
        /// which confirm button closed the dialog.
        /// </summary>
        public bool isCreateByTwoPoint;


        public string beamTopBar;
        public string beamDownBar;
        public string beamHooping;
        public string columnEdgeBar;
        public string columnHooping;
        public string concreteClass;

        /// <summary>
        /// Filled by name lookup in tempList, so it can hold more levels than selected names when
        /// several levels share a name.
        /// </summary>
        public List<Level> levelList;

        public double doorOffset;

        public double doorHeigth;

        public int columnNumber;

        public int beamNumber;



        /// <summary>
        /// All levels in ascending elevation, filled by GetLevelList; the list box shows only their
        /// names, and this list maps those names back to Level objects.
        /// </summary>
        List<Level> tempList;
        public FrmCreateDoorLintel(Document doc) {
            this._doc = doc;
            InitializeComponent();
        }



        /// <summary>
        /// The level radio button is checked here, but ControlIsVisibel then hides the level list;
        /// it appears only after radBtnLevel_MouseClick runs.
        /// </summary>
        private void MetroWindow_Loaded(object sender, RoutedEventArgs e) {
            this.radBtnLevel.IsChecked = true;
            AddBeamCbbItems(_doc);
            AddColumnCbbItems(_doc);
            ControlIsVisibel();
            GetLevelList();
        }

        /// <summary>
        /// Collects the ids of every Rebar element, then adds to a local list the name of each
        /// RebarBarType for which Tools.Judge_RebarBarType, given those ids, returns true.
        /// </summary>
        public void AddColumnCbbItems(Document doc) {
            var gIdid = new FilteredElementCollector(doc).OfClass(typeof(Autodesk.Revit.DB.Structure.Rebar)).ToElementIds();

            var collector = new FilteredElementCollector(doc).OfClass(typeof(RebarBarType)).Cast<RebarBarType>();
            List<string> list = new List<string>();
            foreach (RebarBarType _temp in collector) {
                if (Tools.Judge_RebarBarType(doc, gIdid, _temp) == false) {
                    continue;
                } else {
                    list.Add(_temp.Name);
                }
            }

        }


        /// <summary>
        /// Runs the same query and filter as AddColumnCbbItems.
        /// </summary>
        public void AddBeamCbbItems(Document doc) {
            var gIdid = new FilteredElementCollector(doc).OfClass(typeof(Autodesk.Revit.DB.Structure.Rebar)).ToElementIds();

            var collector = new FilteredElementCollector(doc).OfClass(typeof(RebarBarType)).Cast<RebarBarType>();
            List<string> list = new List<string>();
            foreach (RebarBarType _temp in collector) {
                if (Tools.Judge_RebarBarType(doc, gIdid, _temp) == false) {
                    continue;
                } else {
                    list.Add(_temp.Name);
                }
            }

        }

        /// <summary>
        /// Starting state: the level list and its three selection buttons are hidden, and column
        /// creation is checked by default.
        /// </summary>
        public void ControlIsVisibel() {
            this.chkListBoxLevel.Visibility = Visibility.Hidden;
            this.btnAll.Visibility = Visibility.Hidden;
            this.btnAllNot.Visibility = Visibility.Hidden;
            this.btnInverse.Visibility = Visibility.Hidden;
            this.chbIsCreateColumn.IsChecked = true;
        }

        /// <summary>
        /// Names are added in elevation order. Because the items are plain strings, a selection can
        /// only be matched back to a level by name.
        /// </summary>
        public void GetLevelList() {
            FilteredElementCollector collector = new FilteredElementCollector(_doc).OfClass(typeof(Level));
            tempList = collector.Cast<Level>().OrderBy(m => m.Elevation).ToList();
            foreach (var item in tempList) {
                this.chkListBoxLevel.Items.Add(item.Name);
            }
        }


        //全部按钮
        private void btnAll_Click(object sender, RoutedEventArgs e) {
            // Adding every item to SelectedItems selects the whole list.
            foreach (object item in this.chkListBoxLevel.Items) {
                this.chkListBoxLevel.SelectedItems.Add(item);
            }
        }

        //全部取消按钮
        private void btnAllNot_Click(object sender, RoutedEventArgs e) {
            this.chkListBoxLevel.SelectedItems.Clear();
        }

        //反选按钮
        private void btnInverse_Click(object sender, RoutedEventArgs e) {
            // Toggles each item. For example, with items A, B, C and only B selected, the result
            // is A and C selected.
            foreach (object item in this.chkListBoxLevel.Items) {
                if (this.chkListBoxLevel.SelectedItems.Contains(item)) {
                    this.chkListBoxLevel.SelectedItems.Remove(item);
                } else {
                    this.chkListBoxLevel.SelectedItems.Add(item);
                }

            }
        }

        /// <summary>
        /// Shows the level list and its buttons.
        /// </summary>
        private void radBtnLevel_MouseClick(object sender, RoutedEventArgs e) {
            this.chkListBoxLevel.Visibility = System.Windows.Visibility.Visible;
            this.btnAll.Visibility = System.Windows.Visibility.Visible;
            this.btnAllNot.Visibility = System.Windows.Visibility.Visible;
            this.btnInverse.Visibility = System.Windows.Visibility.Visible;

        }

        /// <summary>
        /// Hiding the controls does not clear the selection, so GetValue still treats levels as
        /// selected if some were picked earlier.
        /// </summary>
        private void radBtnDoors_MouseClick(object sender, RoutedEventArgs e) {
            this.chkListBoxLevel.Visibility = System.Windows.Visibility.Hidden;
            this.btnAll.Visibility = System.Windows.Visibility.Hidden;
            this.btnAllNot.Visibility = System.Windows.Visibility.Hidden;
            this.btnInverse.Visibility = System.Windows.Visibility.Hidden;
        }

        private void btnTwoPoint_Click(object sender, RoutedEventArgs e) {
            try {
                this.Hide();
                this.isCreateByTwoPoint = true;
                this.Istrue = true;
                this.DialogResult = true;
                GetValue();
            } catch (Exception) {
                this.Hide();
                this.Istrue = false;
                this.DialogResult = false;
                return;
            }

        }
        /// <summary>
        /// Builds levelList from the selection, then parses and checks the beam values and, if the
        /// column box is checked, the column values. Any check that fails shows a message, resets
        /// Istrue and DialogResult, and returns before the later fields are read, so those fields
        /// keep their earlier values.
        /// </summary>
        public void GetValue() {
            if (this.chkListBoxLevel.SelectedItems.Count > 0) {
                this.levelList = new List<Level>();
                this.levelOrSelected = true;
                int lstCount = this.chkListBoxLevel.SelectedItems.Count;
                string levelName;
                for (int i = 0; i < lstCount; i++) {
                    // Every level whose name equals the selected string is appended. The order
                    // follows the selection, not elevation.
                    levelName = (string)this.chkListBoxLevel.SelectedItems[i];
                    //找到这层,然后添加信息
                    this.levelList.AddRange(tempList.Where(s => s.Name == levelName));
                }
            } else {
                this.levelOrSelected = false;
            }

            #region 获得控件信息

            //得到 和柱子是否创建过梁 洞口偏移量
            doorOffset = Convert.ToDouble(this.textLongOffset.Text);


            this.beamHeigth = Convert.ToDouble(this.textBeamHeigth.Text);

            this.beamWidth = Convert.ToDouble(this.textBeamWidth.Text);

            // Both beam values are parsed before either is checked, so a bad width is reported
            // only after the height passes.
            if (this.beamHeigth <= 0) {
                MetroMessageBox.Show(this, "梁的高度值有误，请输入大于0的值");
                this.Istrue = false;
                this.DialogResult = false;
                return;
            }
            if (this.beamWidth <= 0) {
                MetroMessageBox.Show(this, "梁的宽度值有误，请输入大于0的值");
                this.Istrue = false;
                this.DialogResult = false;
                return;
            }


            // When unchecked, colunmHeigth, columnWidth, columnEdgeBar and columnHooping are not
            // updated.
            this.isCreateDoorColunm = (bool)this.chbIsCreateColumn.IsChecked;
            if (this.isCreateDoorColunm == true) {
                this.colunmHeigth = Convert.ToDouble(this.textColumnHeigth.Text);

                this.columnWidth = Convert.ToDouble(this.textColumnWidth.Text);

                if (this.colunmHeigth <= 0) {
                    MetroMessageBox.Show(this, "柱子的高度值有误，请输入大于0的值");
                    this.Istrue = false;
                    this.DialogResult = false;
                    return;
                }
                if (this.columnWidth <= 0) {
                    MetroMessageBox.Show(this, "柱子的宽度值有误，请输入大于0的值");
                    this.Istrue = false;
                    this.DialogResult = false;
                    return;
                }
                this.columnEdgeBar = this.cbbEdgeBars.Text;
                this.columnHooping = this.cbbColumnHooping.Text;
            }
            this.beamTopBar = this.cbbTopBars.Text;
            this.beamDownBar = this.cbbDownbar.Text;
            this.beamHooping = this.cbbBeamHooping.Text;
            // Takes the text of the item shown in the concrete combo box.
            this.concreteClass = this.cbbConClass.SelectionBoxItem.ToString();

            #endregion

        }


        /// <summary>
        /// Same sequence as btnTwoPoint_Click, except that it marks the non-two-point mode.
        /// </summary>
        private void btnSure_Click(object sender, RoutedEventArgs e) {
            try {
                this.Hide();
                this.isCreateByTwoPoint = false;
                this.Istrue = true;
                this.DialogResult = true;
                GetValue();
            } catch (Exception) {
                this.Hide();
                this.Istrue = false;
                this.DialogResult = false;
                return;
            }
        }



        /// <summary>
        /// Cancel: hides the window and reports false through both Istrue and DialogResult.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e) {
            this.Hide();
            this.Istrue = false;
            this.DialogResult = false;
            return;
        }

        /// <summary>
        /// Gives keyboard focus to the text box that raised Loaded.
        /// </summary>
        private void textBox_Loaded(object sender, RoutedEventArgs e) {
            ((System.Windows.Controls.TextBox)sender).Focus();
        }

        /// <summary>
        /// Opens the help image for this command in a modal IntroduceWindow.
        /// </summary>
        private void btn_Click(object sender, RoutedEventArgs e) {
            string path = @"Image/pic/CreateDoorLintel.png";
            IntroduceWindow introduceWindow = new IntroduceWindow(path);
            introduceWindow.ShowDialog();
        }
    }
}
