using System;
using System.Data;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit;
using Xunit;

namespace RENLATIA.Common.Tests
{
    /// <summary>
    /// What the model and report jobs read from elements and from the rebar table.
    /// </summary>
    public class ElementDataTests
    {
        [Fact]
        public void StringParametersFallBackToTheNamedParameterThenToEmpty()
        {
            var doc = new Document();
            var wall = new Wall(doc);
            wall.AddParameter(BuiltInParameter.ELEM_PARTITION_PARAM).Set("Q1");
            wall.AddParameter(BuiltInParameter.DOOR_NUMBER).Set("");
            wall.AddParameter("防火等级").Set("C30");
            wall.AddParameter(BuiltInParameter.EDITED_BY).Set(25);

            // At each index the built-in parameter is used when it holds a value, else the named
            // one. DOOR_NUMBER is empty, so C30 comes from the name; the integer 25 becomes "25";
            // and a pair with neither present gives an empty string.
            string[] result = wall.GetStringParametersValue(
                new[] { BuiltInParameter.ELEM_PARTITION_PARAM, BuiltInParameter.DOOR_NUMBER, BuiltInParameter.EDITED_BY, BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS },
                new[] { "分区", "防火等级", "编辑者", "碱钢比" });

            Assert.Equal(new[] { "Q1", "C30", "25", "" }, result);
            Assert.Equal(25.0, wall.GetParamValue<double>(BuiltInParameter.EDITED_BY));
            // A parameter the element lacks reads as 0.
            Assert.Equal(0.0, wall.GetParamValue<double>("偏移值"));
        }

        [Fact]
        public void RebarTableRowsMapByColumnNameAndLeaveMissingValuesAtDefault()
        {
            var dt = new DataTable();
            dt.Columns.Add("构件ID", typeof(long));
            dt.Columns.Add("钢筋名称", typeof(string));
            dt.Columns.Add("钢筋长度", typeof(string));
            dt.Columns.Add("钢筋根数", typeof(long));
            dt.Rows.Add(7L, "XT1-1", "1500.5", 12L);
            dt.Rows.Add(8L, DBNull.Value, "0", DBNull.Value);

            // Columns map by name, and DBNull leaves a field at its default. The length string is
            // parsed to 1500.5, and HostLength, which has no column, stays 0.
            var rows = RalvoZaDB.FromDatatable(dt);

            Assert.Equal(2, rows.Count);
            Assert.Equal(7, rows[0].HostId);
            Assert.Equal("XT1-1", rows[0].RebarName);
            Assert.Equal(1500.5, rows[0].RebarLength);
            Assert.Equal(12, rows[0].RebarCount);
            Assert.Null(rows[1].RebarName);
            Assert.Equal(0, rows[1].RebarCount);
            Assert.Equal(0.0, rows[1].HostLength);
        }
    }
}
