/*
 * View model of a log list window. It reads every row of the T_XcProgramlog table through
 * XcSQLiteHelper and wraps each one in a LogItemViewModel. Three commands handle searching,
 * deleting and marking as dealt. Each command reloads LogItems from the database, so selections
 * and filters held in memory are rebuilt from stored rows. Deleting sets a row's state instead of
 * removing the row, and LoadLogItems leaves such rows out.
 */
using RENLATIA.Common.Model;
using RENLATIA.DBHelper;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace RENLATIA.Rebar.UI
{
    public class MainWindowViewModel : NotificationObject
    {
        private ObservableCollection<LogItemViewModel> _logItems;
        private string _searchText;
        private readonly string _connectString;
        private readonly XcSQLiteHelper _sqliteHelper;

        public DelegateCommand SearchCommand { get; set; }
        public DelegateCommand DeleteCommand { get; set; }
        public DelegateCommand RemarkDealtCommand { get; set; }

        public ObservableCollection<LogItemViewModel> LogItems
        {
            get => _logItems;
            set => SetProperty(ref _logItems, value);
        }

        public string SearchText
        {
            get => _searchText;
            set => SetProperty(ref _searchText, value);
        }

        public MainWindowViewModel()
        {
            LogItems = new ObservableCollection<LogItemViewModel>();

            SearchCommand = new DelegateCommand();
            // Each ExecuteAction is set after construction and CanExecuteFunc stays null, so all
            // three commands are always enabled.
            SearchCommand.ExecuteAction = new Action<object>(SearchCommandExecute);

            DeleteCommand = new DelegateCommand();
            DeleteCommand.ExecuteAction = new Action<object>(DeleteCommandExecute);

            RemarkDealtCommand = new DelegateCommand();
            RemarkDealtCommand.ExecuteAction = new Action<object>(RemarkDealtCommandExecute);


            // The helper and connection string are kept for every later read and update. The table
            // is ensured before the first load, so the select in GetProgramlogs finds it.
            _connectString = RENLATIA.Common.Helper.XcRevitGlobleData.GetDBConnectString();
            _sqliteHelper = new XcSQLiteHelper(_connectString);
            // A model's database that has no log table yet gets it empty.
            RENLATIA.Rebar.UI.ElemData.XcElemDataTables.Ensure(_connectString);

            LoadLogItems();
        }
        private void SearchCommandExecute(object obj)
        {
            // The list is reloaded from the database and keeps the rows whose text holds the
            // search text.
            LoadLogItems();
            if (!string.IsNullOrEmpty(SearchText))
            {
                // ToArray takes a snapshot first, because removing from LogItems while enumerating
                // a query over it would throw.
                foreach (var i in LogItems.Where(a => !a.Programlog.LogText.Contains(SearchText)).ToArray())
                    LogItems.Remove(i);
            }

        }
        private void DeleteCommandExecute(object obj)
        {
            var selectedLogItems = LogItems.Where(a => a.IsSelected);
            foreach (var i in selectedLogItems)
            {
                var row = this._sqliteHelper.GetRecordByID(i.Programlog.Id);
                // The row is kept and only its state is set to 已删除, which LoadLogItems then skips.
                row["STATE"] = "已删除";

                this._sqliteHelper.Update(row);
            }

            // The reload must come after the loop: the selection query above is lazy and reads
            // LogItems, which the reload clears.
            this.LoadLogItems();
        }
        private void RemarkDealtCommandExecute(object obj)
        {
            var selectedLogItems = LogItems.Where(a => a.IsSelected).ToArray();
            // With nothing selected, the list is only reloaded, which also drops any search filter
            // applied earlier.
            if (selectedLogItems.Length == 0)
            {
                LoadLogItems();
                return;
            }

            // Each selected row is fetched by its id, changed and written back one at a time.
            foreach (var i in selectedLogItems)
            {
                var row = this._sqliteHelper.GetRecordByID(i.Programlog.Id);
                row["Processed"] = 1;

                this._sqliteHelper.Update(row);
            }

            this.LoadLogItems();
        }

        private void LoadLogItems()
        {
            var programlogs = GetProgramlogs();

            // The same collection is cleared and refilled, so bindings to LogItems keep their
            // source and see the changes through its collection notifications.
            LogItems.Clear();
            foreach (var i in programlogs)
            {
                // Rows marked 已删除 are skipped. Only the exact text 未处理 gets the unprocessed prefix;
                // any other state is shown as 已处理.
                if (i.State == "已删除")
                    continue;
                if (i.State == "未处理")
                {
                    LogItems.Add(new LogItemViewModel() { Programlog = i, LogState = "【未处理】" + i.LogText });
                }

                else
                    LogItems.Add(new LogItemViewModel() { Programlog = i, LogState = "【已处理】" + i.LogText });
            }
        }

        private List<XcProgramlog> GetProgramlogs()
        {
            var list = new List<XcProgramlog>();

            var ds = this._sqliteHelper.GetListBySql($"select * from T_XcProgramlog");
            // A null result or one without tables gives an empty list, and the window then shows
            // no rows.
            if (ds == null || ds.Tables.Count == 0)
                return list;

            var dt = ds.Tables[0];
            foreach (System.Data.DataRow row in dt.Rows)
            {
                var xm = new XcProgramlog();
                // Id must convert to an int. The other columns are taken as text, with a database
                // null giving an empty string.
                xm.Id = Convert.ToInt32(row["Id"]);
                xm.ElemId = row["ElemId"].ToString();
                xm.CreateDate = row["CreateDate"].ToString();
                xm.LogText = row["LogText"].ToString();
                xm.Category = row["Category"].ToString();
                xm.State = row["State"].ToString();

                list.Add(xm);
            }

            return list;
        }
    }
}
