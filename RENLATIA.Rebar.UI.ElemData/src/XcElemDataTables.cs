using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.UI.ElemData
{
    /// <summary>
    /// The element-data tables of a model file's database, in their plainest form: the columns the
    /// DALs read and write. Every DAL pointed at a database makes those that are missing.
    /// </summary>
    public static class XcElemDataTables
    {
        /// <summary>
        /// Bar rows (RalvoZaDBDal): the twenty columns of its insert, then the columns its deletes
        /// by bar id and group read.
        /// </summary>
        private const string DBJingFa = "DBJingFa (构件ID INTEGER,构件唯一ID,构件名称,构件长度,构件高度,构件厚度,楼层名称,钢筋名称,钢筋间距,钢筋直径," +
            "钢筋分布类型,钢筋唯一ID,钢筋根数,计算方式,钢筋计算长度,钢筋长度,钢筋初始长度,钢筋结构长度,指北针角度,构件类别,钢筋ID INTEGER,组ID INTEGER)";

        /// <summary>
        /// Host rows (XcHostDal): the columns of its insert.
        /// </summary>
        private const string HostProperty = "HostProperty (ID,构件类型,构件名称,构件ID INTEGER,构件长度,构件高度,构件厚度,钢筋工程量,大芯模钢筋长度,大芯模钢筋规格," +
            "大芯模钢筋面积,大芯模钢筋根数,大芯模钢筋单位,面筋长度,面筋规格,面筋面积,面筋根数,面筋单位,异型长度,异型规格,异型面积,异型根数,异型单位,基础长度,基础规格," +
            "基础面积,基础根数,基础单位,板负筋根数,板负筋长度,板负筋规格,板负筋面积,板负筋单位,混凝土工程量,混凝土直径,模板工程量,构件用量工程量,标高,底部相对标高,所在楼层," +
            "二维坐标系构件长度系数)";

        /// <summary>
        /// Program log rows (T_XcProgramlog): the columns the log window reads and marks. The review
        /// system that shares the database writes the rows; the add-in writes none.
        /// </summary>
        private const string ProgramLog = "T_XcProgramlog (Id INTEGER PRIMARY KEY AUTOINCREMENT,ElemId,CreateDate,LogText,Category,State,Processed INTEGER DEFAULT 0)";

        /// <summary>
        /// The element tables: the scalar members of the model each DAL reads a row into (the names
        /// its inserts and updates write), then the columns a DAL names that its model lacks.
        /// </summary>
        private static readonly Dictionary<string, Tuple<Type, string[]>> ElemTables = new Dictionary<string, Tuple<Type, string[]>>
        {
            { "rebar_column_info", Tuple.Create(typeof(XcUIBaseColumn), new[] { "VerRebar" }) },
            { "rebar_beam_info", Tuple.Create(typeof(XcUIBaseBeam), new[] { "UniqueId", "Checked" }) },
            { "rebar_wall_info", Tuple.Create(typeof(XcUIWall), new string[0]) },
            { "rebar_slab_info", Tuple.Create(typeof(XcUISlab), new string[0]) }
        };

        /// <summary>
        /// Databases whose tables this session has made.
        /// </summary>
        private static readonly HashSet<string> Ensured = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Makes the tables the database lacks, once a session for each database; connStrOrPath is
        /// a connection string or a file path, as XcSQLiteHelper takes it.
        /// </summary>
        public static void Ensure(string connStrOrPath)
        {
            var helper = new XcSQLiteHelper(connStrOrPath);
            lock (Ensured)
            {
                if (!Ensured.Add(helper.ConnectionString))
                {
                    return;
                }
            }

            var tables = new List<string> { DBJingFa, HostProperty, ProgramLog };
            foreach (var table in ElemTables)
            {
                var columns = table.Value.Item1.GetProperties()
                    .Where(p => p.CanWrite && Type.GetTypeCode(Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType) != TypeCode.Object)
                    .Select(p => p.Name).Concat(table.Value.Item2).Distinct();
                tables.Add($"{table.Key} ({string.Join(",", columns)})");
            }
            helper.ExecuteSqlTranLstStr(tables.Select(t => "CREATE TABLE IF NOT EXISTS " + t).ToList());
        }
    }
}
