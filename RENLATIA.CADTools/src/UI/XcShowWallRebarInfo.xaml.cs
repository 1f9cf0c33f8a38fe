/*
 * WPF window that shows wall rebar data as rows of a DataTable and turns the edited rows into a
 * map from Revit walls to XcWallRebarInfo. The table's string columns are named after the grid
 * columns' SortMemberPath, so the column names used in this code must match those paths.
 * Double-clicking a row marks it Selected and locates its wall through
 * xcCADElementHelper.GetCADWall with _path and _levels; the context menu copies that wall's
 * parameters into the row after the last right-clicked selection. Confirm fills DicWallRebarInfo
 * and closes, while Read CAD closes with ReadCad set for the caller to check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Arthas.Controls.Metro;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.CADEx;
using RENLATIA.Common;
using RENLATIA.Common.RevitExternal;
using RENLATIA.CADTools.Model;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    ///     XcShowWallRebarInfo.xaml 的交互逻辑
    /// </summary>
    public partial class XcShowWallRebarInfo : MetroWindow
    {
        public System.Data.DataTable DataSource { get; set; } = new DataTable();
        /// <summary>
        /// Filled only by Confirm; the caller reads it after the window closes.
        /// </summary>
        public Dictionary<Element, XcWallRebarInfo> DicWallRebarInfo { get; set; } =
            new Dictionary<Element, XcWallRebarInfo>();

        private readonly List<Level> _levels;
        /// <summary>
        /// Set only by the Read CAD button, which also closes the window.
        /// </summary>
        public bool ReadCad = false;
        private readonly UIApplication _uiApp;
        private readonly string _path;

        public XcShowWallRebarInfo(string path, UIApplication uiapp, List<Level> lstLevel)
        {
            InitializeComponent();

            _path = path;
            _levels = lstLevel;
            _uiApp = uiapp;
            // The table is built after InitializeComponent so the grid's columns already exist;
            // every column is typed string.
            DataSource=new DataTable();
            foreach (DataGridColumn dataGridColumn in DgWallTableInfo.Columns)
            {
                DataSource.Columns.Add(dataGridColumn.SortMemberPath, typeof(string));
            }
        }

        /// <summary>
        /// Index of the last double-clicked row; the context menu takes its wall number from this
        /// row.
        /// </summary>
        private int _selectRowIndex = 0;
        /// <summary>
        /// Indices of the rows selected at the last right-click, refilled on each right-click.
        /// </summary>
        private readonly List<int> _lastSelectedIndex =new List<int>(); 

        /// <summary>
        /// 双击选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgWallTableInfo_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (!(DgWallTableInfo.SelectedItem is DataRowView dr))
            {
                return;
            }
            // IndexOf yields -1 for a row that is not in DataSource, and such a click is ignored.
            var index = DataSource.Rows.IndexOf(dr.Row);
            if (index == -1)
            {
                return;
            }
            // Selected is cleared on every row first, so at most one row carries 'true'.
            foreach (DataRow row in DataSource.Rows)
            {
                row["Selected"] = "";
            }
            DataRow dataRow = DataSource.Rows[index];
            dataRow["Selected"] = "true";
            _selectRowIndex = index;
            var level = dr["標高"];
            var wallnum = dr["類型"];
            // The wall is looked up by the row's 標高 and 類型 text.
            var wall = xcCADElementHelper.GetCADWall(level.ToString(), wallnum.ToString(), _path, _levels);
            var sel = _uiApp.ActiveUIDocument.Selection;
            sel.SetElementIds(new List<ElementId> { wall.Id });
            _uiApp.ActiveUIDocument.ShowElements(wall.Id);
        }
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The highest right-clicked index picks the target: data goes into the row after it.
            var index = _lastSelectedIndex.Count == 0 ? -1 : _lastSelectedIndex.Max();
            if (index == -1)
            {
                XCMessageBox.Show("请先选中一行！");
                return;
            }
            else if (index == DataSource.Rows.Count - 1)
            {
                XCMessageBox.Show("请先选中非最后一行数据！");
                return;
            }
            // Wall number comes from the double-clicked row, level from the row after the highest
            // selection; with rows 2 and 4 selected, 標高 is read from row 5 and the values are
            // written into row 5.
            string strWallNum = DataSource.Rows[_selectRowIndex]["類型"].ToString();
            string strLevel =  DataSource.Rows[index+ 1]["標高"].ToString();
            XCMessageBox.Show(strLevel, strWallNum);

            var wall = xcCADElementHelper.GetCADWall(strLevel, strWallNum, _path, _levels);
            DataRow dataRow = DataSource.Rows[index + 1];
            // Column and parameter names differ in places, e.g. column 定着筋_上 is filled from
            // parameter 定着筋(上); every value is read with AsString.
            dataRow["呼び"] = XcElementQuery.GetElemParam(wall,"呼び").AsString();
            dataRow["呼び2"] = XcElementQuery.GetElemParam(wall, "呼び2").AsString();
            dataRow["壁端 始端"] = XcElementQuery.GetElemParam(wall, "壁端 始端").AsString();
            dataRow["壁端 終端"] = XcElementQuery.GetElemParam(wall, "壁端 終端").AsString();
            dataRow["起点"] = XcElementQuery.GetElemParam(wall, "起点").AsString();
            dataRow["終点"] = XcElementQuery.GetElemParam(wall, "終点").AsString();
            dataRow["屈折1"] = XcElementQuery.GetElemParam(wall, "屈折1").AsString();
            dataRow["屈折2"] = XcElementQuery.GetElemParam(wall, "屈折2").AsString();
            dataRow["逆屈折"] = XcElementQuery.GetElemParam(wall, "逆屈折").AsString();
            dataRow["定着筋_上"] = XcElementQuery.GetElemParam(wall, "定着筋(上)").AsString();
            dataRow["定着筋_下"] = XcElementQuery.GetElemParam(wall, "定着筋(下)").AsString();
            dataRow["ｱﾝｶｰ 始部"] = XcElementQuery.GetElemParam(wall, "ｱﾝｶｰ(始部)").AsString();
            dataRow["ｱﾝｶｰ 終部"] = XcElementQuery.GetElemParam(wall, "ｱﾝｶｰ(終部)").AsString();
            dataRow["幕板"] = XcElementQuery.GetElemParam(wall, "幕板").AsString();
            dataRow["幕板の取合い Top detail"] = XcElementQuery.GetElemParam(wall, "幕板の取合い (Top detail)").AsString();
            dataRow["登端補強"] = XcElementQuery.GetElemParam(wall, "登端補強").AsString();
            dataRow["段違い部補強筋"] = XcElementQuery.GetElemParam(wall, "段違い部補強筋").AsString();
            dataRow["段差部補強筋"] = XcElementQuery.GetElemParam(wall, "段差部補強筋").AsString();
            dataRow["縦筋"] = XcElementQuery.GetElemParam(wall, "縦筋").AsString();
            dataRow["横筋"] = XcElementQuery.GetElemParam(wall, "横筋").AsString();
        }

        private void dgWallTableInfo_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            _lastSelectedIndex.Clear();
            // Records where each selected grid item sits in DataSource.
            foreach (DataRowView o in DgWallTableInfo.SelectedItems)
            {
                var index = DataSource.Rows.IndexOf(o.Row);
                _lastSelectedIndex.Add(index);
            }
            return;
        }

        private void btnReadCad_Click(object sender, RoutedEventArgs e)
        {
            ReadCad = true;
            Close();
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            var lstInfo = new List<XcWallRebarInfo>();
            foreach (DataRow dataRow in DataSource.Rows)
            {
                // Each row maps field by field onto XcWallRebarInfo; the two 呼び values are trimmed
                // and the rest kept as text.
                XcWallRebarInfo model = new XcWallRebarInfo
                {
                    WallNum = dataRow["類型"].ToString(),
                    Level = dataRow["標高"].ToString(),
                    StrekBarShortName = dataRow["呼び"].ToString().Trim(),
                    StrekBarShortName2 = dataRow["呼び2"].ToString().Trim(),
                    WalEndNumOfStart = dataRow["壁端 始端"].ToString(),
                    WalEndNumOfEnd = dataRow["壁端 終端"].ToString(),
                    StartRebarLength = dataRow["起点"].ToString(),
                    EndRebarLength = dataRow["終点"].ToString(),
                    Bent90Degree1 = dataRow["屈折1"].ToString(),
                    Bent90Degree2 = dataRow["屈折2"].ToString(),
                    ContraryBent90Degree = dataRow["逆屈折"].ToString(),
                    FixRebar_Top = dataRow["定着筋_上"].ToString(),
                    FixRebar_Bottom = dataRow["定着筋_下"].ToString(),
                    Anchor_Start = dataRow["ｱﾝｶｰ 始部"].ToString(),
                    Anchor_End = dataRow["ｱﾝｶｰ 終部"].ToString(),
                    EndPlate = dataRow["幕板"].ToString(),
                    UnionOfEndPlateAndTop = dataRow["幕板の取合い Top detail"].ToString(),
                    CrestRebar = dataRow["登端補強"].ToString(),
                    HeightDiffReinforceRebar = dataRow["段違い部補強筋"].ToString(),
                    LevDiffReinforceRebar = dataRow["段差部補強筋"].ToString(),
                    VerticalReinforcement = dataRow["縦筋"].ToString(),
                    HorizontalMuscle = dataRow["横筋"].ToString()
                };
                lstInfo.Add(model);
            }
            // Rows lacking a wall number or a level are dropped before matching.
            lstInfo.RemoveAll(o => string.IsNullOrEmpty(o.WallNum));
            lstInfo.RemoveAll(o => string.IsNullOrEmpty(o.Level));

            var lstWall = new FilteredElementCollector(_uiApp.ActiveUIDocument.Document).OfClass(typeof(Wall))
                .Cast<Wall>().ToList();
            foreach (XcWallRebarInfo model in lstInfo)
            {
                string wallNum = model.WallNum;
                string level = model.Level;
                // A wall matches when its 墙编号 parameter equals the row's wall number and the
                // display string of its base constraint equals the row's level text.
                foreach (Wall wall in lstWall.Where(o => o.LookupParameter("墙编号").AsString() == wallNum &&
                                                         o.get_Parameter(BuiltInParameter.WALL_BASE_CONSTRAINT).AsValueString() == level))
                {
                    // The indexer overwrites, so when several rows match one wall the last of them
                    // wins.
                    DicWallRebarInfo[wall] = model;
                }
            }
            Close();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void BtnClearAll_Click(object sender, RoutedEventArgs e)
        {
            if (!XCMessageBox.Confirm("是否清除所有数据？"))
            {
                return;
            }
            // Iterating backwards keeps the remaining indices valid while rows are removed.
            for (int i = DataSource.Rows.Count - 1; i >= 0; i--)
            {
                DataRow dataRow = DataSource.Rows[i];
                // Rows with an empty 類型 are removed; the rest keep 類型 and 標高 and have every other
                // column, Selected included, blanked.
                if (dataRow["類型"].ToString() == "")
                {
                    DataSource.Rows.Remove(dataRow);
                }
                else
                {
                    foreach (DataColumn dataColumn in DataSource.Columns)
                    {
                        if (dataColumn.ColumnName != "類型" && dataColumn.ColumnName != "標高")
                        {
                            dataRow[dataColumn.ColumnName] = "";
                        }
                    }
                }
            }

            _selectRowIndex = 0;

            // The saved data file 墙作图工具数据.json under _path is deleted as well.
            if (File.Exists(_path + "/墙作图工具数据.json"))
                File.Delete(_path + "/墙作图工具数据.json");
        }

        private void DgWallTableInfo_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // Selected is set only by double-click, so editing that column in the grid is
            // cancelled.
            if (e.Column.Header.ToString() == "Selected")
            {
                e.Cancel = true;
            }
        }
    }
}
