/*
 * Shows the program log in one shared window over a Revit document. GetWindow builds the window
 * once and hands back that same instance until Window_Closed clears the static reference. On load
 * the window gets a new MainWindowViewModel as its DataContext, and that model's LogItems fill the
 * grid. Selecting rows collects each row's element id, looks the element up in the stored
 * UIDocument and zooms to its bounding box in the active view, one element after another.
 */
using Arthas.Controls.Metro;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using RENLATIA.Common.Revit;

namespace RENLATIA.Rebar.UI.ProgramLog.Views
{
    /// <summary>
    /// ProgramLogWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ProgramLogWindow : MetroWindow
    {
        /// <summary>
        /// Holds the open window; GetWindow reuses it, and Window_Closed sets it back to null so
        /// the next call builds a new one.
        /// </summary>
        private static ProgramLogWindow _programLogWindow;
        private Autodesk.Revit.UI.UIDocument _uiDoc;

        private ProgramLogWindow()
        {
            InitializeComponent();
        }
        
        private ProgramLogWindow(Autodesk.Revit.UI.UIDocument uiDoc)
        {
            this._uiDoc = uiDoc;
            InitializeComponent();
        }

        /// <summary>
        /// When a window is already open, the uiDoc passed in is ignored; only the first call after
        /// a close stores a document.
        /// </summary>
        public static ProgramLogWindow GetWindow(Autodesk.Revit.UI.UIDocument uiDoc)
        {
            if (_programLogWindow == null)
            {
                _programLogWindow = new ProgramLogWindow(uiDoc);

                return _programLogWindow;
            }
            else return _programLogWindow;
        }
        /// <summary>
        /// 点击该复选框，选中或取消DataGrid中全部数据的复选框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckAll_Click(object sender, RoutedEventArgs e)
        {
            // Relies on cb_Loaded having set DataContext. Rows are added by index up to
            // LogItems.Count, so the grid's Items must line up with LogItems.
            MainWindowViewModel programLogWindowVM = this.DataContext as MainWindowViewModel;
            int cnt = programLogWindowVM.LogItems.Count;
            // Each addition raises SelectionChanged, so the zoom handler runs once per row.
            for (int i = 0; i < cnt; i++)
            {
                Dg_LogDatas.SelectedItems.Add(Dg_LogDatas.Items[i]);
            }
        }

        /// <summary>
        /// 在datagrid选中数据时，算出所有选中数据BoundingBoxXYZ的最大点和最小点，并放大显示这部分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dg_LogDatas_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            List<long> selectedLst = new List<long>();
            // All selected ids are gathered before any lookup; each row's Programlog.ElemId goes
            // through Convert.ToInt64.
            foreach (object selecObject in Dg_LogDatas.SelectedItems)
            {
                selectedLst.Add(Convert.ToInt64(((LogItemViewModel)selecObject).Programlog.ElemId));
            }
            if (selectedLst.Count <= 0) return;
            //遍历所有要显示的元素
            foreach (long id in selectedLst)
            {
                Element element = _uiDoc.Document.GetElement(new ElementId(id));
                // Ids no longer in the document, and elements with no box in the active view, are
                // skipped without stopping the loop.
                if (element == null) continue;

                //找出BoundingBoxXYZ的最大点和最小点
                BoundingBoxXYZ boundingBoxXYZ = element.get_BoundingBox(_uiDoc.ActiveView);
                if (boundingBoxXYZ == null) continue;
                XYZ max = boundingBoxXYZ.Max;
                XYZ min = boundingBoxXYZ.Min;

                // ZoomBox is called once per element, in selection order, rather than once on a
                // combined box.
                XcRevitUtils.ZoomBox(_uiDoc, max, min);
            }     
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            _programLogWindow = null;
        }

        /// <summary>
        /// 窗口打开时载入当前文档数据库中的程序日志（T_XcProgramlog）
        /// </summary>
        private void cb_Loaded(object sender, RoutedEventArgs e)
        {
            // Each load builds a new view model rather than reusing one.
            this.DataContext = new MainWindowViewModel();
        }
    }
}
