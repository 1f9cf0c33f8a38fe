using System;
using System.IO;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.ElemData.Sqlite3;
using Xunit;

namespace RENLATIA.Rebar.UI.ElemData.Tests
{
    /// <summary>
    /// A bridge element row, named as its table.
    /// </summary>
    public class XcUIBridgeColumn : XcUIBaseElem
    {
    }

    /// <summary>
    /// XcContext keeps element rows in tables named after their types (a temporary file here).
    /// </summary>
    public class XcContextTests : IDisposable
    {
        private readonly string dbPath = Path.Combine(Path.GetTempPath(), "renlatia-context-" + Guid.NewGuid().ToString("N") + ".db3");

        public XcContextTests()
        {
            XcContext._connStr = dbPath;
        }

        public void Dispose()
        {
            XcContext._connStr = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            File.Delete(dbPath);
        }

        [Fact]
        public void BridgeRowIsAddedReadUpdatedAndReadAgain()
        {
            var context = new XcContext();
            var column = new XcUIBridgeColumn { ElemId = 12, Name = "D1", Cover = 35, NodeSetting = "N" };
            context.Set(column);

            var id = context.Add(column);

            Assert.Equal(id, column.Id);
            var read = context.Select(new XcUIBridgeColumn { Id = id });
            Assert.Equal(new object[] { 12, "D1", 35, "N" }, new object[] { read.ElemId, read.Name, read.Cover, read.NodeSetting });

            read.Name = "D2";
            Assert.Equal(1, context.Update(read));
            Assert.Equal("D2", new XcContext().Select(new XcUIBridgeColumn { Id = id }).Name);
            Assert.Null(context.Select(new XcUIBridgeColumn { Id = id + 1 }));
        }

        [Fact]
        public void OnlyBridgeTypesCanBeSet()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => new XcContext().Set(new XcUISlab()));
        }
    }
}
