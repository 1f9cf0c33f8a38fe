using System.Collections.Generic;
using System.Linq;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.UI.ElemData.Sqlite3
{
    /// <summary>
    /// 桥梁构件表的列与建表
    /// </summary>
    public partial class XcContext
    {
        /// <summary>
        /// Columns every bridge element row keeps: its Id (bound to null on insert, so the database
        /// assigns it) and the scalar members of XcUIBaseElem.
        /// </summary>
        private static readonly string[] ElemTableColumns =
            { "Id", "ElemId", "Name", "NumberName", "Cover", "CalSetting", "NodeSetting", "LapSetting" };

        public static readonly string[] BbTableColumns = ElemTableColumns;
        public static readonly string[] BbbTableColumns = ElemTableColumns;
        public static readonly string[] BcTableColumns = ElemTableColumns;
        public static readonly string[] BpTableColumns = ElemTableColumns;
        public static readonly string[] BtTableColumns = ElemTableColumns;
        public static readonly string[] BabTableColumns = ElemTableColumns;

        private static readonly Dictionary<string, string[]> BridgeTables = new Dictionary<string, string[]>
        {
            { "XcUIBridgeBeam", BbTableColumns },
            { "XcUIBridgeBoxBeam", BbbTableColumns },
            { "XcUIBridgeColumn", BcTableColumns },
            { "XcUIBridgePile", BpTableColumns },
            { "XcUIBridgeTop", BtTableColumns },
            { "XcUIBridgeAppendingBeam", BabTableColumns }
        };

        /// <summary>
        /// Creates each bridge table that is missing, "Id" as the row key.
        /// </summary>
        private void CreateTable()
        {
            foreach (var table in BridgeTables)
            {
                // Whole-number members are declared INT, so that Select reads them back as Int32.
                var columns = table.Value.Select(n => n == "Id" ? "Id INTEGER PRIMARY KEY AUTOINCREMENT"
                    : typeof(XcUIBaseElem).GetProperty(n)?.PropertyType == typeof(int) ? n + " INT" : n);
                _helper.ExecuteNonQuery($"CREATE TABLE IF NOT EXISTS {table.Key} ({string.Join(",", columns)})");
            }
        }
    }
}
