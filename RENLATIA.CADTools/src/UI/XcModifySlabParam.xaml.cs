/*
 * Dialog for editing the slab negative rebar settings held in SlabInfo; InitForm copies them into
 * the radios and text boxes. Confirm reads them back and parses the rebar text into a count, a
 * grade letter and side strings. It then stores the lengths of the chosen layout only and
 * serializes SlabInfo to the configured path before closing with DialogResult true. Each layout
 * radio enables only its own group box, and read-only text boxes act as pickers that copy their
 * text and point the detail grid at a matching row.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Arthas.Controls.Metro;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Rebar.UI;
using RENLATIA.Rebar.UI.Util;
using RENLATIA.Rebar.UI.Part;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.CADTools.Model;
using RENLATIA.CADTools.Util;
using RENLATIA.CADTools.Part;
using RENLATIA.CADTools.Part.XReObj;
using RENLATIA.Common.Model;
using RENLATIA.Common.Utils;
using System.Globalization;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// XcModifySlabParam.xaml 的交互逻辑
    /// </summary>
    public partial class XcModifySlabParam : MetroWindow
    {
        /// <summary>
        /// The file that BtnConfirm_Click serializes SlabInfo into.
        /// </summary>
        private readonly string _configPath;
        private readonly Style _textBoxStyle;

        /// <summary>
        /// The constructor seeds SlabInfo from RalvoZaInfoHelper rather than from
        /// lastInputInfoPath. The path is only written to, on confirm.
        /// </summary>
        public XcModifySlabParam(string lastInputInfoPath)
        {
            InitializeComponent();

            _configPath = lastInputInfoPath;

            RalvoZaInfoHelper rebarHelper = new RalvoZaInfoHelper();
            SlabInfo = rebarHelper.SlabNegativeRebarInfo;
            InitForm(SlabInfo);
        }

        public XcSlabNegativeRebarInfo SlabInfo
        {
            get;
        }

        /// <summary>
        /// Any exception while filling the controls is logged, and the controls not yet reached
        /// keep their XAML values.
        /// </summary>
        private void InitForm(XcSlabNegativeRebarInfo slabInfo)
        {
            try
            {
                RdbSingleSide.IsChecked = slabInfo.LayoutStyle == PlateStylyEnum.SingleSide;
                RdbDoubleSide.IsChecked = slabInfo.LayoutStyle == PlateStylyEnum.DoubleSide;
                RdbCrossSlab.IsChecked = slabInfo.LayoutStyle == PlateStylyEnum.CrossSlab;

                TbRebarInfo.Text = slabInfo.RebarInfoStr;

                TbSingleLength.Text = slabInfo.SingleSideLayoutLength.ToString();
                RdbLeft.IsChecked = slabInfo.ReferenceSide == ReferenceSideEnum.Left;
                RdbRight.IsChecked = slabInfo.ReferenceSide == ReferenceSideEnum.Right;
                RdbUp.IsChecked = slabInfo.ReferenceSide == ReferenceSideEnum.Up;
                RdbDown.IsChecked = slabInfo.ReferenceSide == ReferenceSideEnum.Down;

                TbDownLeftLength.Text = slabInfo.DoubleSideDownLeftLayoutLength.ToString();
                TbUpRightLength.Text = slabInfo.DoubleSideUpRightLayoutLength.ToString();

                TbCrossSlabDownLeftLength.Text = slabInfo.CrossSlabDownLeftLayoutLength.ToString();
                TbCrossSlabUpRightLength.Text = slabInfo.CrossSlabUpRightLayoutLength.ToString();

                ShowDetailedInfoOnDataGrid(TbRebarInfo.Text);
            }
            catch (Exception e)
            {
                XcDebug.ExceptionLog("读取上次输入钢筋信息失败" + e);
            }
        }

        /// <summary>
        /// The checks run in order, and any failure returns before serialization, but RebarInfoStr
        /// and LayoutStyle have already been written to SlabInfo by then. A bad number in a length
        /// box makes double.Parse throw instead of showing a message.
        /// </summary>
        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {
            // 放置底筋布置方式
            SlabInfo.LayoutStyle = RdbSingleSide.IsChecked == true
                ? PlateStylyEnum.SingleSide
                : RdbDoubleSide.IsChecked == true
                    ? PlateStylyEnum.DoubleSide
                    : PlateStylyEnum.CrossSlab;

            // 板底筋平法信息
            SlabInfo.RebarInfoStr = TbRebarInfo.Text;
            // Example: "8*B X Y Z" splits on spaces into four pieces. Fewer than two pieces is
            // rejected.
            string[] borderRebarInfoStrArr = TbRebarInfo.Text.Trim().Split(new[] { ' ' },
                    StringSplitOptions.RemoveEmptyEntries);
            if (borderRebarInfoStrArr.Length < 2)
            {
                System.Windows.MessageBox.Show("钢筋信息格式不正确");
                return;
            }
            // '%' is accepted in place of '*'. For example, "8%B" becomes "8*B" and splits into
            // "8" and "B". The first piece must parse as an int or confirm stops before anything
            // is saved.
            string[] cBorderRebarInfoStrArr = borderRebarInfoStrArr[0].Trim().Replace('%', '*').Split('*');

            int borderRebarDiameterNum;
            if (cBorderRebarInfoStrArr.Length < 2 || !int.TryParse(cBorderRebarInfoStrArr[0], out borderRebarDiameterNum))
            {
                System.Windows.MessageBox.Show("钢筋信息格式不正确");
                return;
            }
            SlabInfo.BorderRebarDiameterNum = borderRebarDiameterNum;
            // "A" sets the type to Introduce with a fixed lookup key. "B" or "C" sets Receive with
            // a key built from the letter and the count, such as "B 8mm" for "8*B". Any other
            // letter leaves the type and diameter as they were. The lookup result is cast to
            // ComboBoxItem, and its tooltip text is stored.
            if (cBorderRebarInfoStrArr[1].ToUpper(CultureInfo.CurrentCulture) == "A")
            {
                SlabInfo.BorderRebarType = RebarType.Introduce;
                SlabInfo.BorderRebarDiameter = ((ComboBoxItem)AuxHelper.LookupEntity("HPB300 12mm")).ToolTip?.ToString();
            }
            else if (cBorderRebarInfoStrArr[1].ToUpper(CultureInfo.CurrentCulture) == "B" || cBorderRebarInfoStrArr[1].ToUpper(CultureInfo.CurrentCulture) == "C")
            {
                SlabInfo.BorderRebarType = RebarType.Receive;
                SlabInfo.BorderRebarDiameter = ((ComboBoxItem)AuxHelper.LookupEntity(cBorderRebarInfoStrArr[1].ToUpper(CultureInfo.CurrentCulture) + " " + cBorderRebarInfoStrArr[0] + "mm")).ToolTip?.ToString();
            }

            // Two or three pieces give both sides piece 1. Four or more give down-left piece 1 and
            // up-right piece 3, with piece 2 unused. Example: "8*B X Y Z" gives X and Z.
            if (borderRebarInfoStrArr.Length <= 3)
            {
                SlabInfo.DownLeftRebarInfoStr = borderRebarInfoStrArr[1];
                SlabInfo.UpRightRebarInfoStr = borderRebarInfoStrArr[1];
            }
            else
            {
                SlabInfo.DownLeftRebarInfoStr = borderRebarInfoStrArr[1];
                SlabInfo.UpRightRebarInfoStr = borderRebarInfoStrArr[3];
            }

            // 单侧钢筋负筋信息
            if (RdbSingleSide.IsChecked == true)
            {
                // Only the chosen layout's lengths are read; the others keep their earlier values
                // in SlabInfo.
                SlabInfo.SingleSideLayoutLength = double.Parse(TbSingleLength.Text.Trim());
                // If no side radio is checked, the enum's default value is stored.
                SlabInfo.ReferenceSide = RdbLeft.IsChecked == true
                    ? ReferenceSideEnum.Left
                    : RdbRight.IsChecked == true ? ReferenceSideEnum.Right
                    : RdbUp.IsChecked == true ? ReferenceSideEnum.Up
                    : RdbDown.IsChecked == true ? ReferenceSideEnum.Down : default(ReferenceSideEnum);
            }
            else if (RdbDoubleSide.IsChecked == true)
            {
                SlabInfo.DoubleSideDownLeftLayoutLength = double.Parse(TbDownLeftLength.Text.Trim());
                SlabInfo.DoubleSideUpRightLayoutLength = double.Parse(TbUpRightLength.Text.Trim());
            }
            else
            {
                SlabInfo.CrossSlabDownLeftLayoutLength = double.Parse(TbCrossSlabDownLeftLength.Text.Trim());
                SlabInfo.CrossSlabUpRightLayoutLength = double.Parse(TbCrossSlabUpRightLength.Text.Trim());
            }

            // Serialization comes last, so the file is written only after every parse has
            // succeeded.
            XcSerializationHelper.Serializer(_configPath, SlabInfo);
            DialogResult = true;
        }

        /// <summary>
        /// Resets all lengths to 0 and selects single side with left reference. Checking
        /// RdbSingleSide fires its Checked handler, which enables only the single side group. The
        /// rebar text is kept.
        /// </summary>
        private void BtnClear_Click(object sender, RoutedEventArgs e)
        {
            TbSingleLength.Text = "0";
            TbDownLeftLength.Text = "0";
            TbUpRightLength.Text = "0";
            TbCrossSlabDownLeftLength.Text = "0";
            TbCrossSlabUpRightLength.Text = "0";

            RdbSingleSide.IsChecked = true;
            RdbLeft.IsChecked = true;
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only read-only boxes react. Each known box copies its text to the clipboard and sets the
        /// label header and the index for XcViewModel.SelectRowIndex, then the detail grid is
        /// redrawn from the trimmed rebar text. The rebar box's index is two before the end of
        /// DataGrid's row definitions; the others are fixed at 1 to 5. Unknown names return before
        /// anything changes.
        /// </summary>
        private void Tb_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Controls.TextBox dataTextBox = (System.Windows.Controls.TextBox)sender;
            if (!dataTextBox.IsReadOnly)
            {
                return;
            }
            string header;
            int index; 
            switch (dataTextBox.Name)
            {
                case "TbRebarInfo":
                    Clipboard.SetText(TbRebarInfo.Text);
                    header = "平筋信息";
                    index = DataGrid.RowDefinitions.Count - 2;
                    break;
                case "TbSingleLength":
                    Clipboard.SetText(TbSingleLength.Text);
                    header = "布置长度";
                    index = 1;
                    break;
                case "TbDownLeftLength":
                    Clipboard.SetText(TbDownLeftLength.Text);
                    header = "左布置长度";
                    index = 2;
                    break;
                case "TbUpRightLength":
                    Clipboard.SetText(TbUpRightLength.Text);
                    header = "右布置长度";
                    index = 3;
                    break;
                case "TbCrossSlabDownLeftLength":
                    Clipboard.SetText(TbCrossSlabDownLeftLength.Text);
                    header = "左布置长度";
                    index = 4;
                    break;
                case "TbCrossSlabUpRightLength":
                    Clipboard.SetText(TbCrossSlabUpRightLength.Text);
                    header = "右布置长度";
                    index = 5;
                    break;
                default:
                    return;
            }
            TbRebarInfo.Text = TbRebarInfo.Text.Trim();
            ShowDetailedInfoOnDataGrid(TbRebarInfo.Text);
            dataTextBox.Style = _textBoxStyle;
            LbRebarInfo.Content = header;
            XcViewModel.SelectRowIndex = index;
        }

        /// <summary>
        /// Read-only boxes switch to the DefaultTextBoxStyle resource and select all their text.
        /// FindResource throws if that key is not found.
        /// </summary>
        private void Tb_GotFocus(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.TextBox dataTextBox = (System.Windows.Controls.TextBox)sender;
            if (!dataTextBox.IsReadOnly)
            {
                return;
            }
            dataTextBox.Style = (Style)FindResource("DefaultTextBoxStyle");
            dataTextBox.SelectAll();
        }

        private void RdbSingleSide_Checked(object sender, RoutedEventArgs e)
        {
            // Checked can fire while InitializeComponent is still building the window, before the
            // group boxes exist, so the null check skips that early call.
            if (GbSingleSide != null)
            {
                GbSingleSide.IsEnabled = true;
                GbDoubleSide.IsEnabled = false;
                GbCrossSlab.IsEnabled = false;
                ResetButtonStyle();
            }
        }

        private void RdbDoubleSide_Checked(object sender, RoutedEventArgs e)
        {
            if (GbDoubleSide != null)
            {
                GbSingleSide.IsEnabled = false;
                GbDoubleSide.IsEnabled = true;
                GbCrossSlab.IsEnabled = false;
                ResetButtonStyle();
            }
        }

        private void RdbCrossSlab_Checked(object sender, RoutedEventArgs e)
        {
            if (GbCrossSlab != null)
            {
                GbSingleSide.IsEnabled = false;
                GbDoubleSide.IsEnabled = false;
                GbCrossSlab.IsEnabled = true;
                ResetButtonStyle();
            }
        }

        private void OpenRebarHelperWindow_Click(object sender, RoutedEventArgs e)
        {
            new RalvoZaInfoHelper(RalvoZaInfoType.SlabNegativeRebarInfo).OpenRebarInfoHelperWindow();
        }

        private void TbRebarInfo_Loaded(object sender, RoutedEventArgs e)
        {
            ShowDetailedInfoOnDataGrid(TbRebarInfo.Text);
        }
    }
}
