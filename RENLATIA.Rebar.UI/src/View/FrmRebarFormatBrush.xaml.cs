/*
 * Builds a list of checkable items for one Revit element and opens the AddHorizontalRebar window
 * from its buttons. The constructor turns the element into a UI model, and the model's runtime
 * type (beam, slab, column or wall) decides which items are added. Each item is a ListViewItem
 * that holds a CheckBox with a label and carries a short string key in its Tag. The header
 * checkbox checks or unchecks every item at once. The OK button also checks all items for Beam and
 * Wall elements and hides itself for any other element.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Arthas.Configuration;
using Autodesk.Revit.DB;
using RENLATIA.Common.Exception;
using RENLATIA.Common.Helper;
using RENLATIA.Common.UIHelper;
using RENLATIA.Rebar.Entity;
using RENLATIA.Rebar.Helper;
using RENLATIA.Rebar.Service.Revit;
using RENLATIA.Rebar.UI.ElemData.JsonModel;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.WindowHook;
using RENLATIA.Rebar.View;

namespace RENLATIA.Rebar.UI.View
{
    /// <summary>
    ///     FrmRebarFormatBrush.xaml 的交互逻辑
    /// </summary>
    public partial class FrmRebarFormatBrush
    {
        /// <summary>
        /// Element passed to the constructor. LoadData reads its UI model, and btnOK_Click tests
        /// its type to choose between checking every item and hiding the OK button.
        /// </summary>
        Element CurrentElem;
        private Dictionary<string, string> propertyNames;
        public string UpdateSQL { get; set; }

        public string RebarJson { get; set; }

        public FrmRebarFormatBrush(Element elem)
        {
            CurrentElem = elem;

            // InitializeComponent must run before LoadData, because LoadData adds items to
            // lstView, which exists only once the XAML is loaded.
            InitializeComponent();

            LoadData(CurrentElem);
        }

        /// <summary>
        /// 加载属性数据
        /// </summary>
        /// <param name="p_Current">当前图元</param>
        private void LoadData(Element p_Current)
        {
            // The element is converted to a UI model, and the switch below picks the item set from
            // that model's runtime type. XcUIBeam is tested before the other cases. Any other
            // kind, or a null result, leaves the list empty.
            var uiElem = XcUIElementBuilderHelper.BuildIndependentUIElement(p_Current);

            switch (uiElem)
            {
                case XcUIBeam beam:
                    InintBeam(beam);
                    break;
                case XcUISlab slab:
                    InitSlab(slab);
                    break;
                case XcUIBaseColumn column:
                    InitColumn(column);
                    break;
                case XcUIWall wall:
                    InitWall(wall);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds eight items for a beam, each with its own Tag key. The order of the calls is the
        /// order the items appear in the list.
        /// </summary>
        private void InintBeam(XcUIBaseBeam beam)
        {
            AddListItem("2", "框梁支座钢筋归类格式刷", beam.ChatRebarInfo);
            AddListItem("3", "腰筋/扭筋归类格式刷", beam.CommonRebar);
            AddListItem("4", "梁架立筋格式刷", beam.FrameRebarInfo);
            AddListItem("23", "主梁吊筋信息格式刷", beam.HangRebarInfo);
            AddListItem("24", "次梁吊筋信息格式刷", beam.SubHangRebarInfo);
            AddListItem("5", "梁跨中钢筋合并格式刷", beam.SpanRebarInfo);
            AddListItem("6", "梁抗震箍筋构造格式刷", beam.TagRebarInfo);
            AddListItem("14", "箍筋加密区", beam.DenseStirrupRange);
        }

        private void InitSlab(XcUISlab slab)
        {
            AddListItem("15", "板钢筋格式刷", XcListViewValue.AchieveFromSlab(slab));
        }

        private void InitColumn(XcUIBaseColumn column)
        {
            AddListItem("20", "框柱钢筋格式刷", XcListViewValue.AchieveFromColumn(column));
        }

        /// <summary>
        /// A wall gets two items, keyed "21" and "22", both built from the same
        /// XcListViewValue.AchieveFromWall result.
        /// </summary>
        private void InitWall(XcUIWall uiWall)
        {
            AddListItem("21", "主筋格式刷", XcListViewValue.AchieveFromWall(uiWall));
            AddListItem("22", "墙体边缘钢筋格式刷", XcListViewValue.AchieveFromWall(uiWall));
        }

        /// <summary>
        /// The key goes into Tag, so the checkbox label can change without changing the key.
        /// SetSelectedItem relies on this exact shape: a ListViewItem whose content is a CheckBox.
        /// </summary>
        private void AddListItem(string dbName, string boxContent, string txtContent)
        {
            var newItem = new ListViewItem
            {
                Content = new CheckBox
                {
                    Margin = new System.Windows.Thickness(5, 5, 5, 5),
                    Content = boxContent
                },
                Height = 40,
                FontSize = 12,
                Tag = dbName
            };
            lstView.Items.Add(newItem);
        }

        /// <summary>
        /// Overload for values built by XcListViewValue. It passes the value's ToString() text on
        /// to the string overload.
        /// </summary>
        private void AddListItem(string dbName, string boxContent, XcListViewValue lstViewValue)
        {
            AddListItem(dbName, boxContent, lstViewValue.ToString());
        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 选择钢筋按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // OK first opens the AddHorizontalRebar window through WindowHelper.OpenWindow, which
            // is given a factory rather than a ready instance. The window is always constructed
            // with false.
            WindowHelper.OpenWindow<AddHorizontalRebar>(() => new AddHorizontalRebar(false));

            // For a Beam or Wall element every item is then checked. For any other element the OK
            // button is hidden.
            switch (CurrentElem)
            {
                case Beam _:
                case Wall _:
                    SetSelectedItem(true);
                    break;
                default:
                    btnOK.Visibility = System.Windows.Visibility.Hidden;
                    break;
            }
        }

        /// <summary>
        /// The header checkbox's Checked handler checks all items, and its Unchecked handler
        /// unchecks them all.
        /// </summary>
        private void ckBox_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            SetSelectedItem(true);
        }

        /// <summary>
        /// Sets every item's checkbox to the given state. The casts assume each item was added by
        /// AddListItem; any other item would turn a cast result into null and throw.
        /// </summary>
        private void SetSelectedItem(bool blnAllChecked)
        {
            foreach (var item in lstView.Items)
            {
                ((item as ListViewItem).Content as CheckBox).IsChecked = blnAllChecked;
            }
        }

        /// <summary>
        /// Reselect opens the same window as OK but leaves the checkboxes and the OK button as they
        /// are.
        /// </summary>
        private void btnReSel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            WindowHelper.OpenWindow<AddHorizontalRebar>(() => new AddHorizontalRebar(false));
        }

        private void ckBox_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            SetSelectedItem(false);
        }
    }
}
