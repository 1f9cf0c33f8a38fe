/*
 * Shows a dialog that collects the size, position and rebar options for a floor turn-up.
 * btnSure_Click first gates each size text box through FloorTool.JustIsUiIntData and converts it.
 * It then reads the remaining options and re-reads several values through
 * getDataFromUI.getDoubleData, requiring thickness, height and clear cover to be greater than 0. A
 * separate button can close the dialog with only onlyCreateRebar set.
 */
using Arthas.Controls.Metro;
using Autodesk.Revit.UI;
using System;
using System.Windows;
using System.Windows.Controls;
using RENLATIA.BIM.Plugin.ModelCreating;
using RENLATIA.Rebar.UI.Revit;

namespace RENLATIA.Rebar.UI.View.BuildAndBarView {
    /// <summary>
    /// FrmCreateFloorTurnup.xaml 的交互逻辑
    /// </summary>
    public partial class FrmCreateFloorTurnup : MetroWindow {

        public UIDocument _uiDoc;
        public string floorTypeName;

        public double floorLength;

        public double floorWide;

        public double turnupHigth;

        public double turnupThick;

        public double floorOffset;

        /// <summary>
        /// When true, the level-offset text box is disabled by chk_IsTopWithBeamOrWall.
        /// </summary>
        public bool isAlineTop;

        public bool topOrBottomTurnup;

        public bool isCreateRebar;


        public string rebar;

        public string distributionBar;

        public bool singleOrDouble;


        /// <summary>
        /// Set only by btn_JustRebarMessage, which also closes the dialog with DialogResult true.
        /// </summary>
        public bool onlyCreateRebar;

        public double barClearCover;

        public bool rebarUpOrDown;

        public FrmCreateFloorTurnup(UIDocument uidoc) {
            this._uiDoc = uidoc;
            InitializeComponent();
        }

        /// <summary>
        /// Enables the level-offset box only while the align-top checkbox is unchecked.
        /// </summary>
        private void chk_IsTopWithBeamOrWall(object sender, RoutedEventArgs e) {
            if ((bool)this.chkAlineOfTop.IsChecked == true)
                this.textLevelOffset.IsEnabled = false;
            else
                this.textLevelOffset.IsEnabled = true;
        }


        /// <summary>
        /// Defaults: top turn-up, aligned to the top with the offset box disabled, floor-type combo
        /// disabled, single bar and rebar up. isCreateRebar starts from the checkbox's initial
        /// state.
        /// </summary>
        private void MetroWindow_Loaded(object sender, RoutedEventArgs e) {
            this.radbtnTopTurnup.IsChecked = true;
            this.chkAlineOfTop.IsChecked = true;
            this.textLevelOffset.IsEnabled = false;
            this.cbbFloorType.IsEnabled = false;
            this.radSingleBar.IsChecked = true;
            this.rad_rebarUp.IsChecked = true;
            this.isCreateRebar = (bool)chkIsCreateRebar.IsChecked;
        }

        /// <summary>
        /// Acts only when the clicked button's content equals the fixed label text; any other
        /// button content does nothing.
        /// </summary>
        private void btn_JustRebarMessage(object sender, RoutedEventArgs e) {
            var button = (Button)sender;
            if (button.Content.ToString() == "仅生成钢筋") {
                this.onlyCreateRebar = true;
                this.Hide();
                this.DialogResult = true;
                return;
            }
        }

        /// <summary>
        /// Each size box is checked by FloorTool.JustIsUiIntData and converted only if that returns
        /// true; otherwise the handler returns with the window still open.
        /// </summary>
        private void btnSure_Click(object sender, RoutedEventArgs e) {
            if (FloorTool.JustIsUiIntData(this.textLength, "翻边长度")) {
                floorLength = Convert.ToDouble(this.textLength.Text);
            } else {
                return;
            }

            if (FloorTool.JustIsUiIntData(this.textWide, "翻边宽度")) {
                floorWide = Convert.ToDouble(this.textWide.Text);
            } else {
                return;
            }

            if (FloorTool.JustIsUiIntData(this.textTurnupHigth, "翻边高度")) {
                turnupHigth = Convert.ToDouble(this.textTurnupHigth.Text);
            } else {
                return;
            }

            if (FloorTool.JustIsUiIntData(this.textTurnupThick, "翻边宽度")) {
                turnupThick = Convert.ToDouble(this.textTurnupThick.Text);
            } else {
                return;
            }

            // The offset box is checked even when it is disabled because align-top is on.
            if (FloorTool.JustIsUiIntData(this.textLevelOffset, "翻板偏移量")) {
                //根据选项内容设置翻边与楼板的偏移量
                floorOffset = Convert.ToDouble(this.textLevelOffset.Text);
            } else {
                return;
            }

            //获得控件信息

            this.floorTypeName = (string)this.cbbFloorType.SelectionBoxItem;
            // A null selection sets DialogResult to false, which closes a modal dialog.
            if (floorTypeName == null) {
                MetroMessageBox.Show(this, "请在“输入楼板信息”处选择楼板类型名称");
                this.DialogResult = false;
                return;
            }

            this.isAlineTop = (bool)this.chkAlineOfTop.IsChecked;

            this.topOrBottomTurnup = (bool)this.radbtnTopTurnup.IsChecked;

            // Thickness and height are read again through getDataFromUI.getDoubleData, replacing
            // the earlier conversions. A value of 0 or less sets DialogResult to false.
            turnupThick = getDataFromUI.getDoubleData(this.textTurnupThick, "楼板厚度");
            if (turnupThick <= 0) {
                this.DialogResult = false;

                return;
            }
            turnupHigth = getDataFromUI.getDoubleData(this.textTurnupHigth, "翻边高度");
            if (turnupHigth <= 0) {
                this.DialogResult = false;

                return;
            }
            // Read again with no range check, so a negative offset is kept.
            floorOffset = getDataFromUI.getDoubleData(this.textLevelOffset, "翻板偏移量");


            rebar = this.textRebar.Text;
            distributionBar = this.textDistributionBar.Text;

            singleOrDouble = (bool)this.radSingleBar.IsChecked;

            // Clear cover must be greater than 0, or DialogResult is set to false.
            barClearCover = getDataFromUI.getDoubleData(this.textClearCover, "保护层");
            if (barClearCover <= 0) {
                this.DialogResult = false;

                return;
            }

            isCreateRebar = (bool)this.chkIsCreateRebar.IsChecked;

            rebarUpOrDown = (bool)this.rad_rebarUp.IsChecked;


            // Reached only after every check passed.
            this.Hide();
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e) {
            this.Hide();
            this.DialogResult = false;
            return;
        }
    }
}
