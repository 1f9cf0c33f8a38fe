/*
 * Shows a page docked at the bottom that lists the rebar rows of the single element selected in
 * Revit. The constructor that takes the application subscribes MyFun to Idling. On each idle tick
 * MyFun compares the current selection with the last one, held in the static idsTemp, and acts
 * only when the selection has changed. With exactly one id it loads rows through
 * DockableDialogRows.GetRows, labels them with the element id and total weight, and binds them.
 * Any other count clears the grid. Double-clicking a row makes that row's element the Revit
 * selection.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using RENLATIA.Common;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Utils;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.Utils;
using Selection = Autodesk.Revit.UI.Selection.Selection;

namespace RENLATIA.Rebar.UI.FenleVio
{
    /// <summary>
    /// DockableDialog.xaml 的交互逻辑
    /// </summary>
    /// <summary>
    /// Interaction logic for DockableDialog.xaml
    /// </summary>
    public partial class DockableDialog : Page, IDockablePaneProvider
    {
        /// <summary>
        /// Static, so every instance of the page shares the last selection seen.
        /// </summary>
        private static List<ElementId> idsTemp = new List<ElementId>();
        private Dictionary<string, string> paraKey = null;
        private Dictionary<string, string> ruleKey = null;
        private System.Xml.XmlDocument xmlRules;
        private string directiryName;
        public DockableDialog()
        {
            InitializeComponent();
        }
        public enum WhatSelected
        {
            SelectedElement,
            SelectedRebar
        }
        /// <summary>
        /// The idle handler runs while Revit is idle, so the list follows the selection without any
        /// button being pressed.
        /// </summary>
        public DockableDialog(UIControlledApplication uiapp)
        {
            this.InitializeComponent();
            // 空闲时跟随当前选择刷新钢筋列表
            uiapp.Idling += MyFun;
        }

        private void IgnoreError()
        {
        }

        private int elementID;

        private WhatSelected selectedElement;

        private XcExecuteEventHandler excuteEventHandler;
        private ExternalEvent externalEvent;
        private Document doc;

        /// <summary>
        /// 选择改变时列出所选构件（或所选钢筋）在数据库中的钢筋行；未选或多选时清空
        /// </summary>
        private void MyFun(object sender, IdlingEventArgs e)
        {
            UIApplication app = sender as UIApplication;
            if (app?.ActiveUIDocument == null) return;
            List<ElementId> ids = app.ActiveUIDocument.Selection.GetElementIds().ToList();
            // Without this check the rows would be reloaded on every idle tick; ids that are the
            // same but in a different order count as a change.
            if (CheckListSame(ids, idsTemp)) return;
            // The selection is stored before the count check, so an empty or multiple selection
            // clears the grid once and not again on each tick.
            idsTemp = ids;
            if (ids.Count != 1)
            {
                this.RebarForm.ItemsSource = null;
                return;
            }
            // Kept for Test, which writes it into each row's label.
            elementID = ids[0].IntegerValue;
            List<RalvoZaDB> rows = DockableDialogRows.GetRows(app, ids[0]);
            Test(rows);
            this.RebarForm.ItemsSource = rows;
        }

        /// <summary>
        /// 更新第一行
        /// </summary>
        /// <param name="ralvoZaDB"></param>
        private void Test(List<RalvoZaDB> ralvoZaDB)
        {
            // The total is the sum of RebarTotalWeight over all rows; an empty list gives 0.
            double TotalWeight_All = ralvoZaDB.Select(s => s.RebarTotalWeight).ToArray().Sum();
            // Every row gets the same text: for element 1234 with rows weighing 10.5 and 4.5, each
            // label ends in 15.
            ralvoZaDB.ForEach(a => a.Group = "当前构件ID：" + elementID + "  该构件所有钢筋的总重为：" + TotalWeight_All);
        }

        private bool CheckListSame(List<ElementId> ids, List<ElementId> idsTemp)
        {
            // The comparison is positional, so [A, B] and [B, A] are not the same.
            if (ids.Count != idsTemp.Count) return false;
            for (int i = 0; i < ids.Count; ++i)
            {
                if (ids[i] != idsTemp[i])
                {
                    return false;
                }
            }
            return true;
        }

        public void SetupDockablePane(DockablePaneProviderData data)
        {
            // Revit places this page in the pane and docks it at the bottom when the pane first
            // appears.
            data.FrameworkElement = this as FrameworkElement;
            data.InitialState = new DockablePaneState()
            {
                DockPosition = DockPosition.Bottom
            };
        }
        private void RebarForm_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Unlike ColumnStirrupControl, these headers count from 0.
            e.Row.Header = e.Row.GetIndex().ToString();
        }
        private void RebarForm_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            //双击模型行定位元素
            DataGrid dg = (DataGrid)sender;
            // A double-click that leaves no RalvoZaDB selected, such as one on empty space, does
            // nothing.
            RalvoZaDB set = dg.SelectedItem as RalvoZaDB;
            if (set == null) return;
            // The row's Document is passed on as the application, together with the row's element
            // id.
            this.F_DoubleClickGridEventHandler(set.Document as UIApplication, set.ElementID.IntegerValue);
        }
        private void F_DoubleClickGridEventHandler(UIApplication app, int id)
        {
            Document doc = app.ActiveUIDocument.Document;
            Autodesk.Revit.UI.Selection.Selection sel = app.ActiveUIDocument.Selection;
            List<ElementId> ts = new List<ElementId>();
            ts.Add(new ElementId(id));
            // This replaces the whole selection with the one element. The next idle tick then sees
            // a changed selection and reloads the rows for that element.
            sel.SetElementIds(ts);
        }

        private void F_DoubleClickGridEventHandlers(UIApplication app, List<int> clickIds)
        {
        }
    }
}
