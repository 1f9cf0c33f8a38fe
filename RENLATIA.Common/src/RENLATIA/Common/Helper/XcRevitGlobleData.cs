using System.IO;
using Autodesk.Revit.DB;
using RENLATIA.DBHelper;

namespace RENLATIA.Common.Helper
{
    /// <summary>
    /// State of the session that the windows share: the open document and the database.
    /// </summary>
    public static class XcRevitGlobleData
    {
        /// <summary>
        /// The document the add-in works on, set when a command starts.
        /// </summary>
        public static Document Document { get; set; }

        /// <summary>
        /// Connection string of the current document's database.
        /// </summary>
        public static string GetDBConnectString()
        {
            return GetDBConnectString(Document);
        }

        /// <summary>
        /// Connection string of a document's element-data database: the file of the model's name
        /// with the extension .db3 beside a saved model (Tower.rvt gives Tower.db3); the program's
        /// database (SqliteHelper.ConnectionString) for an unsaved document or none. A DAL or BLL
        /// handed it makes the element-data tables the database lacks.
        /// </summary>
        public static string GetDBConnectString(Document document)
        {
            if (string.IsNullOrEmpty(document?.PathName))
            {
                return SqliteHelper.ConnectionString;
            }
            return XcSQLiteHelper.ToConnectionString(Path.ChangeExtension(document.PathName, ".db3"));
        }
    }
}
