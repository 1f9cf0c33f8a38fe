/*
 * Code-behind for a dialog that lists beam web rebar quantity settings from the T_RalvoZaBeamWebGC
 * table and lets the user pick a level. On load, the table is read, row numbers of rows matching
 * the current document are shifted, and the table and the level list are bound. On OK, the grid's
 * table, the all-levels and skip choices and a level are handed to the SetBeamWebRebarEventHandel
 * subscriber, whose result decides whether the dialog closes.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RENLATIA.Rebar.UI
{
    public partial class FrmBeamWebRebar
    {
        /// <summary>
        /// The handler returns 1 to let the dialog close with a true DialogResult; any other value
        /// keeps it open.
        /// </summary>
        public delegate int dlgSetBeamWebRebar(bool blnAllLevel, DataTable dtRebar, bool blnSkip, Level currentLevel);

        public DataTable DtResulst = null;
        private List<Level> lstLevels;
        private Document doc;

        public event dlgSetBeamWebRebar SetBeamWebRebarEventHandel = null;
        /// <summary>
        /// 设置梁腰筋
        /// </summary>
        /// <param name="levels"></param>
        public FrmBeamWebRebar(List<Level> levels)
        {
            InitializeComponent();
            lstLevels = levels;
            this.doc = RENLATIA.Common.Helper.XcRevitGlobleData.Document;

            // Removing each handler before adding it keeps the handler attached only once.
            dg.KeyDown -= dg_KeyDown;
            dg.KeyDown += dg_KeyDown;
            Loaded -= BeamWebRebar_Loaded;
            Loaded += BeamWebRebar_Loaded;
        }

        private void BeamWebRebar_Loaded(object sender, RoutedEventArgs e)
        {
            //读取梁配置
            DataTable dt = this.ReadTable();
            this.DtResulst = dt;

            dg.ItemsSource = dt.DefaultView;

            cbxLevel.ItemsSource = lstLevels;
            // With the first level preselected, OK's level check passes without a user choice. A
            // null or empty list leaves no selection, and OK then does nothing.
            if (lstLevels != null && lstLevels.Count > 0)
                this.cbxLevel.SelectedIndex = 0;
        }
        /// <summary>
        /// 读取梁腰筋工程量配置
        /// </summary>
        /// <returns></returns>
        private DataTable ReadTable()
        {
            DataTable dt = null;

            //读梁配置数据
            string strSql = string.Format("SELECT * FROM  T_RalvoZaBeamWebGC");
            XcSQLiteHelper dbHelper = new XcSQLiteHelper(null);
            dt = dbHelper.ExecuteDataTable(strSql);

            foreach (DataRow dr in dt.Rows)
            {
                var strProName = dr["ProjectName"].ToString();

                // Rows whose ProjectName appears within the document title get RowIndex, StartRow
                // and EndRow raised by 2; for example, StartRow 5 becomes 7. A value that does not
                // parse as an integer is left unchanged. An empty or null ProjectName is contained
                // in every title, so such rows are shifted too.
                if (doc.Title.Contains(strProName))
                {
                    int rowIndex = 0;
                    if (int.TryParse(dr["RowIndex"].ToString(), out rowIndex))
                        dr["RowIndex"] = rowIndex + 2;

                    int startRow = 0;
                    if (int.TryParse(dr["StartRow"].ToString(), out startRow))
                        dr["StartRow"] = startRow + 2;

                    int endRow = 0;
                    if (int.TryParse(dr["EndRow"].ToString(), out endRow))
                        dr["EndRow"] = endRow + 2;
                }
            }

            return dt;
        }

        //保存梁上下部筋工程量配置
        private bool SaveTable(DataTable dt)
        {
            return true;
        }

        //确定
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // OK does nothing unless a grid row and a level are selected and neither radio button
            // is in the indeterminate null state.
            if (dg.SelectedIndex < 0) return;
            if (this.cbxLevel.SelectedIndex < 0) return;
            if (this.rbAll.IsChecked == null || this.rbLevel.IsChecked == null) return;
            // ItemsSource is the DataView bound on load. Its Table property, read here by
            // reflection, is the DataTable that ReadTable returned, now holding the user's edits.
            DataTable dt = dg.ItemsSource.GetType().GetProperty("Table").GetValue(dg.ItemsSource, null) as DataTable;

            //保存梁数据
            if(this.SaveTable(dt))
                MessageBox.Show(@"保存数据成功!", @"信息", MessageBoxButton.OK, MessageBoxImage.Information);
            else
                MessageBox.Show(@"保存数据失败!", @"信息", MessageBoxButton.OK, MessageBoxImage.Error);

            this.DtResulst = dt;
          

            bool blnAllLevel = false;
            bool blnSkip = false;
            if (this.rbAll.IsChecked == true) blnAllLevel = true;
            if (this.checkSkip.IsChecked == true) blnSkip = true;

            // The active view's level is the fallback when the combo box holds no Level; a view
            // without a level gives null.
            var levelCurrent = doc.ActiveView.GenLevel == null ? null : doc.ActiveView.Document.GetElement(doc.ActiveView.GenLevel.Id) as Level;

            if (this.cbxLevel.SelectedItem is Level)
                levelCurrent = this.cbxLevel.SelectedItem as Level;
            // With no subscriber, the result defaults to 1, so the dialog still closes.
            int result = SetBeamWebRebarEventHandel?.Invoke(blnAllLevel, dt, blnSkip, levelCurrent) ?? 1;

            if (result == 1)
            {
                this.DialogResult = true;
            }
        }
        //关闭
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            ((MainWindow)this.Owner).Focus();
            // Focus returns to the owner before the dialog closes; the cast above requires the
            // Owner to be a MainWindow.
            this.DialogResult = false;
        }

        private void dg_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Enter || e.Key == Key.Space)
            {
                if (dg.CurrentColumn == null || dg.CurrentColumn.Header == null) return;

            }
        }
    }
}
