/*
 * Shows a dialog that collects the settings for door and window lintels and for window sill pads
 * ("coping"), each of which can be switched on separately. On load it lists bar types that pass
 * Tools.Judge_RebarBarType and fills a level list sorted by elevation. btnSure_Click calls
 * GetVelues, which sets DialogResult to false on a failed check. The handler then closes with
 * success only if that did not happen. At least one of lintel or coping must be selected.
 */
using Arthas.Controls.Metro;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENLATIA.Rebar.UI.Revit;

namespace RENLATIA.Rebar.UI.View.BuildAndBarView {
    /// <summary>
    /// FrmCreateDoorWidowsLintel.xaml 的交互逻辑
    /// </summary>
    public partial class FrmCreateDoorWidowsLintel : MetroWindow {
        /// <summary>
        /// Document from the constructor; the bar-type and level queries use it.
        /// </summary>
        Document _doc;
        /// <summary>
        /// copingLongOffset, copingHeigth and copingWidth are read only when the coping checkbox is
        /// checked; the height and width must be greater than 0.
        /// </summary>
        public double copingLongOffset;
        /// <summary>
        /// Parsed on every confirm, even when lintel creation is unchecked.
        /// </summary>
        public double beamLongOffset;
        public double beamHeigth;

        public double beamWidth;

        public double copingWidth;

        public double copingHeigth;

        /// <summary>
        /// Set to true only after GetVelues completes without a failed check; cancel sets it to
        /// false.
        /// </summary>
        public bool Istrue;

        /// <summary>
        /// True when at least one level was selected at confirm time; levelList is rebuilt only
        /// then.
        /// </summary>
        public bool levelOrSelected;

        /// <summary>
        /// isCreateLintel and isCreateCoping mirror their checkboxes; GetVelues rejects the case
        /// where both are false.
        /// </summary>
        public bool isCreateLintel;

        public bool isCreateCoping;

        public string beamTopBar;
        public string beamDownBar;
        public string beamHooping;
        public string copingTopBar;
        public string copingDownBar;
        public string copingHooping;
        public string concreteClass;

        public double windowsCillHeigth;
        public double windowsHeigth;



        public List<Level> levelList;

        /// <summary>
        /// btnSure_Click sets this to false before reading any values.
        /// </summary>
        public bool isCreateByPickTwoPiont;

        public int beamNumber;

        public int copingNumber;

        /// <summary>
        /// All levels in ascending elevation, filled by GetLevelList and used by GetVelues to turn
        /// selected names back into Level objects.
        /// </summary>
        List<Level> tempList;

        public FrmCreateDoorWidowsLintel(Document doc) {
            this._doc = doc;
            InitializeComponent();
        }


        /// <summary>
        /// The level radio button is checked, but ControlIsVisibel then hides the level list until
        /// radBtnLevel_MouseClick runs.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            radBtnLevel.IsChecked = true;
            AddBeamCbbItems(_doc);//创建梁的 配筋构造 下筋

            ControlIsVisibel();
            GetLevelList();

        }

        /// <summary>
        /// Collects every Rebar element id, then keeps the name of each RebarBarType that
        /// Tools.Judge_RebarBarType accepts.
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
        /// Hides the level controls and checks both the lintel and the coping boxes, so both are
        /// created by default.
        /// </summary>
        public void ControlIsVisibel() {
            this.chkListBoxLevel.Visibility = Visibility.Hidden;
            this.btnAll.Visibility = Visibility.Hidden;
            this.btnAllNot.Visibility = Visibility.Hidden;
            this.btnInverse.Visibility = Visibility.Hidden;
            this.chbIsCreateCoping.IsChecked = true;
            this.chbIsCreateLintel.IsChecked = true;
        }

        /// <summary>
        /// Level names go into the list box in elevation order; the Level objects stay in tempList.
        /// </summary>
        public void GetLevelList() {

            FilteredElementCollector collector = new FilteredElementCollector(_doc).OfClass(typeof(Level));
            tempList = collector.Cast<Level>().OrderBy(m => m.Elevation).ToList();
            foreach (var item in tempList) {
                this.chkListBoxLevel.Items.Add(item.Name);
            }
        }


        /// <summary>
        /// DialogResult is set to true after the values are read. GetVelues sets it to false when
        /// a check fails.
        /// </summary>
        private void btnSure_Click(object sender, RoutedEventArgs e) {
            // Set before reading, so it is already false even if GetVelues throws.
            this.isCreateByPickTwoPiont = false;
            try {
                GetVelues();
            } catch (Exception ex) when (ex is FormatException || ex is OverflowException) {
                MetroMessageBox.Show(this, "输入的数值有误，请输入数字");
                return;
            }
            if (this.DialogResult == false) {
                return;
            }
            // Reached only when GetVelues did not set DialogResult to false; setting it to true
            // closes the dialog.
            this.Hide();
            this.Istrue = true;
            this.DialogResult = true;

        }

        /// <summary>
        /// Order: level selection, lintel offset, lintel section, coping section, the "at least
        /// one" check, then the concrete class. Each failed check shows a message, sets
        /// DialogResult to false and returns, leaving the later fields unread.
        /// </summary>
        private void GetVelues() {
            if (chkListBoxLevel.SelectedItems.Count > 0) {
                this.levelList = new List<Level>();
                this.levelOrSelected = true;
                int lstCount = this.chkListBoxLevel.SelectedItems.Count;
                string levelName;
                for (int i = 0; i < lstCount; i++) {
                    levelName = (string)this.chkListBoxLevel.SelectedItems[i];

                    // Every level with the selected name is appended, in selection order rather
                    // than elevation order.
                    this.levelList.AddRange(tempList.Where(s => s.Name == levelName));

                }
            } else {
                this.levelOrSelected = false;
            }
            //获得控件信息
            this.isCreateLintel = (bool)this.chbIsCreateLintel.IsChecked;

            //得到 和柱子是否创建过梁 洞口偏移量
            string offset = this.textBeamOffset.Text;
            beamLongOffset = Convert.ToDouble(offset);

            // Lintel sizes and bar choices are read only when the lintel box is checked; otherwise
            // they keep their previous values.
            if (this.chbIsCreateLintel.IsChecked == true) {
                beamHeigth = Convert.ToDouble(this.textBeamHeigth.Text);

                beamWidth = Convert.ToDouble(this.textBeamWidth.Text);

                if (beamHeigth <= 0) {
                    MetroMessageBox.Show(this, "过梁的高度值有误，请输入大于0的值");
                    this.DialogResult = false;
                    return;
                }

                if (beamWidth <= 0) {
                    MetroMessageBox.Show(this, "过梁的宽度值有误，请输入大于0的值");
                    this.DialogResult = false;
                    return;
                }

                this.beamTopBar = this.cbbTopBars.Text;
                this.beamDownBar = this.cbbDownbar.Text;
                this.beamHooping = this.cbbBeamHooping.Text;
            }

            // Coping values are read and checked only when this box is checked.
            this.isCreateCoping = (bool)this.chbIsCreateCoping.IsChecked;
            if (this.isCreateCoping == true) {
                copingLongOffset = Convert.ToDouble(this.textCopingLongOffset.Text);


                this.copingHeigth = Convert.ToDouble(this.textCopingHeigth.Text);

                this.copingWidth = Convert.ToDouble(this.textCopingWidth.Text);

                if (this.copingHeigth <= 0) {
                    MetroMessageBox.Show(this, "窗台垫的高度值有误，请输入大于0的值");
                    this.DialogResult = false;
                    return;
                }

                if (this.copingWidth <= 0) {
                    MetroMessageBox.Show(this, "窗台垫的宽度值有误，请输入大于0的值");
                    this.DialogResult = false;
                    return;
                }

                this.copingTopBar = this.cbbCopingTopBar.Text;
                this.copingDownBar = this.cbbCopingDownBar.Text;
                this.copingHooping = this.cbbCopingHooping.Text;
            }


            // Comes after both sections, so an invalid size in a checked section is reported
            // before this rule.
            if (isCreateLintel == false && isCreateCoping == false) {
                MetroMessageBox.Show(this, "创建过梁和窗台垫，至少选择一项进行创建");
                this.DialogResult = false;
                return;
            }

            // Reached only when every earlier check passed.
            this.concreteClass = this.cbbConClass.SelectionBoxItem.ToString();


        }

        /// <summary>
        /// Same body as the RoutedEventArgs overload of btnAll_Click further down.
        /// </summary>
        private void btnAll_Click(object sender, EventArgs e) {
            foreach (object item in this.chkListBoxLevel.Items) {
                this.chkListBoxLevel.SelectedItems.Add(item);
            }
        }

        //全部取消按钮
        private void btnAllNot_Click(object sender, EventArgs e) {
            this.chkListBoxLevel.SelectedItems.Clear();
        }

        //反选按钮
        private void btnInverse_Click(object sender, EventArgs e) {
            // Toggles each item's selection; for items A, B, C with only B selected, A and C end
            // up selected.
            foreach (object item in this.chkListBoxLevel.Items) {
                if (this.chkListBoxLevel.SelectedItems.Contains(item)) {
                    this.chkListBoxLevel.SelectedItems.Remove(item);
                } else {
                    this.chkListBoxLevel.SelectedItems.Add(item);
                }

            }
        }

        /// <summary>
        /// Cancel: hides the window and reports false through Istrue and DialogResult.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            this.Hide();
            this.Istrue = false;
            this.DialogResult = false;
            return;
        }

        /// <summary>
        /// Opens the help image in a modeless window, unlike btn_Click, which opens it modally.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            IntroduceWindow intro = new IntroduceWindow("Image/pic/CreateDoorWindowsLintelWin.png");
            intro.Show();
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
        /// Hides the level controls without clearing their selection, so GetVelues still uses any
        /// earlier selection.
        /// </summary>
        private void radBtnDoors_MouseClick(object sender, RoutedEventArgs e) {
            this.chkListBoxLevel.Visibility = System.Windows.Visibility.Hidden;
            this.btnAll.Visibility = System.Windows.Visibility.Hidden;
            this.btnAllNot.Visibility = System.Windows.Visibility.Hidden;
            this.btnInverse.Visibility = System.Windows.Visibility.Hidden;
        }
        private void btnAll_Click(object sender, RoutedEventArgs e) {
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
            foreach (object item in this.chkListBoxLevel.Items) {
                if (this.chkListBoxLevel.SelectedItems.Contains(item)) {
                    this.chkListBoxLevel.SelectedItems.Remove(item);
                } else {
                    this.chkListBoxLevel.SelectedItems.Add(item);
                }
            }
        }

        /// <summary>
        /// Gives keyboard focus to the text box that raised Loaded.
        /// </summary>
        private void textBox_loaded(object sender, RoutedEventArgs e) {
            ((System.Windows.Controls.TextBox)sender).Focus();
        }

        /// <summary>
        /// Opens the same help image as button1_Click, but as a modal dialog.
        /// </summary>
        private void btn_Click(object sender, RoutedEventArgs e) {
            string path = @"Image/pic/CreateDoorWindowsLintelWin.png";
            IntroduceWindow introduceWindow = new IntroduceWindow(path);
            introduceWindow.ShowDialog();
        }
    }
}
