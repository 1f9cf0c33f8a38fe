/*
 * Each test makes a fresh folder and puts a document path inside it on the shared global data,
 * from which the database connection string is taken. It then creates the add-in's tables there
 * and inserts two log rows: the first not processed, the second processed. The tests build the
 * main window's view model, which lists the rows as soon as it is made, run its commands, and
 * check both the list and the stored columns through a separate SQLite helper. The global document
 * is static state shared across tests, so Dispose sets it back to null before the folder goes.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Helper;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData;
using Xunit;

namespace RENLATIA.Rebar.UI.Tests
{
    /// <summary>
    /// The program log window's source: the rows of T_XcProgramlog in the current document's
    /// database (its table as the add-in makes it, its rows as the review system writes them),
    /// marked deleted or processed from the list.
    /// </summary>
    public class ProgramLogTests : IDisposable
    {
        /// <summary>
        /// A new GUID per test instance, so no two tests ever share a database file.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "renlatia-ui-" + Guid.NewGuid().ToString("N"));
        private readonly XcSQLiteHelper helper;

        public ProgramLogTests()
        {
            Directory.CreateDirectory(folder);
            // GetDBConnectString reads this global document, so the document must be set before
            // the connection string is taken.
            XcRevitGlobleData.Document = new Document("Tower") { PathName = Path.Combine(folder, "Tower.rvt") };
            string connection = XcRevitGlobleData.GetDBConnectString();
            // The inserts below set no Processed value, and the tests expect to read 0 there. So
            // the table Ensure creates must give Processed a default of 0.
            XcElemDataTables.Ensure(connection);
            helper = new XcSQLiteHelper(connection);
            helper.ExecuteNonQuery("INSERT INTO T_XcProgramlog (ElemId, CreateDate, LogText, Category, State) VALUES ('101', '2024-05-01 08:00:00', '梁钢筋未生成', '钢筋布置', '未处理')");
            helper.ExecuteNonQuery("INSERT INTO T_XcProgramlog (ElemId, CreateDate, LogText, Category, State) VALUES ('102', '2024-05-02 09:30:00', '板钢筋已修改', '批量修改', '已处理')");
        }

        public void Dispose()
        {
            // Cleared so that later tests do not find this test's document in the static global
            // data.
            XcRevitGlobleData.Document = null;
            // Pending finalizers run before the recursive delete, since a file that is still open
            // inside the folder can make the delete fail.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void LogsAreListedWithTheirStateAndDate()
        {
            var model = new MainWindowViewModel();

            // Each item's LogState is the row's State in brackets followed by its LogText, listed
            // in the order the rows were inserted.
            Assert.Equal(new[] { "【未处理】梁钢筋未生成", "【已处理】板钢筋已修改" }, model.LogItems.Select(i => i.LogState).ToArray());
            Assert.Equal("2024-05-01 08:00:00", model.LogItems[0].Programlog.CreateDate);
        }

        [Fact]
        public void SelectedLogsAreMarkedDeletedAndProcessed()
        {
            var model = new MainWindowViewModel();
            model.LogItems[0].IsSelected = true;

            // Only the selected row gets Processed = 1; row 102, which was not selected, stays at
            // 0.
            model.RemarkDealtCommand.Execute(null);
            Assert.Equal(1L, Convert.ToInt64(helper.ExecuteScalar("SELECT Processed FROM T_XcProgramlog WHERE ElemId = '101'")));
            Assert.Equal(0L, Convert.ToInt64(helper.ExecuteScalar("SELECT Processed FROM T_XcProgramlog WHERE ElemId = '102'")));

            model.LogItems[0].IsSelected = true;
            // Delete writes the delete state into the row's State and takes the item out of the
            // list, but the row stays in the table.
            model.DeleteCommand.Execute(null);
            Assert.Equal("已删除", helper.ExecuteScalar("SELECT State FROM T_XcProgramlog WHERE ElemId = '101'"));
            Assert.Equal(new[] { "【已处理】板钢筋已修改" }, model.LogItems.Select(i => i.LogState).ToArray());
        }

        [Fact]
        public void SearchListsTheLogsHoldingTheTextAndMarksNothing()
        {
            var model = new MainWindowViewModel();
            model.LogItems[0].IsSelected = true;
            model.SearchText = "板";

            // Search keeps only the items whose LogText holds the text. The selection left on row
            // 101 has no effect, as the unchanged Processed value shows.
            model.SearchCommand.Execute(null);

            Assert.Equal(new[] { "【已处理】板钢筋已修改" }, model.LogItems.Select(i => i.LogState).ToArray());
            Assert.Equal(0L, Convert.ToInt64(helper.ExecuteScalar("SELECT Processed FROM T_XcProgramlog WHERE ElemId = '101'")));
        }
    }
}
