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
        /// Connection string of the current database.
        /// </summary>
        public static string GetDBConnectString()
        {
            return SqliteHelper.ConnectionString;
        }
    }
}
