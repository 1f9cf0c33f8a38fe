using System.Data.SQLite;
using RENLATIA.Common;
using RENLATIA.DBHelper;

namespace RENLATIA.Rebar.UI.ElemData.Bll
{
    /// <summary>
    /// An element's own settings in the model's database, one row an element.
    /// </summary>
    public class ElemBLL
    {
        /// <summary>
        /// Keeps the element's setting in the table (made on first use), as JSON under the
        /// element's id, replacing what the element had there; the rows written.
        /// </summary>
        public int UpdateOrInsertSpecialParam<T>(string tableName, T model, int elemId)
        {
            var helper = new XcSQLiteHelper(null);
            var table = "\"" + tableName.Replace("\"", "\"\"") + "\"";
            helper.ExecuteNonQuery($"CREATE TABLE IF NOT EXISTS {table} (ElemId INTEGER PRIMARY KEY, Param TEXT)");
            return helper.ExecuteNonQuery($"INSERT OR REPLACE INTO {table} (ElemId, Param) VALUES (@id, @param)",
                new SQLiteParameter("@id", elemId), new SQLiteParameter("@param", model.SerializeToJson()));
        }
    }
}
