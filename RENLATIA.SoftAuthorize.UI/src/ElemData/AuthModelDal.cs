/*
 * Stores one licence record in a password-protected SQLite file and reads it back. The constructor
 * creates the folder, the file and the XC_Authorize table on first use, and every method then
 * works through a CKSQLiteHelper bound to that file. The end date is written twice: as plain text
 * in EndDate, and DES-encrypted with the key field in Flag. GetSingle takes the end date only from
 * Flag, so changing the EndDate column alone does not change the value read back. Insert runs two
 * statements in one transaction, while UpdateDB runs a single update selected by SoftId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using RENLATIA.DBHelper;

namespace RENLATIA.SoftAuthorize.UI.ElemData
{
    internal sealed class AuthModelDal
    {
        /// <summary>
        /// Key string passed to CKEncrypt for Flag; encryption and decryption must use the same
        /// value, so changing it means Flag values in existing files no longer decrypt to a date.
        /// </summary>
        private string key = "<AUTHORIZATION_KEY>";
        private byte[] bks = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        private CKSQLiteHelper sqlHelper;

        internal AuthModelDal(string path)
        {
            // Path.GetDirectoryName strips the file name, so the folder exists before SQLite
            // creates the file inside it.
            string configPath = Path.GetDirectoryName(path);
            if (!Directory.Exists(configPath))
            {
                Directory.CreateDirectory(configPath);
            }
            if (!File.Exists(path))
            {
                // The schema is set up only when the file is new; an existing file is opened as it
                // is and is expected to hold the table already.
                SQLiteConnection.CreateFile(path);
                Debug.Assert(this.sqlHelper == null);
                this.sqlHelper = new CKSQLiteHelper(path);
                string createSql = "create table [XC_Authorize] ([StartDate] DATETIME NULL,[EndDate] DATETIME NULL,Times INTEGER default 0  NULL,[AppUID] VARCHAR(100) NULL,[PcName] VARCHAR(50) NULL,[SoftId] INTEGER default 0  NULL,[LastLoginDate] DATETIME,[days] INTEGER NULL,Flag VARCHAR(500) NULL)";
                this.sqlHelper.ExecuteNonQuery(createSql, new IDataParameter[0]);
            }
            else
            {
                this.sqlHelper = new CKSQLiteHelper(path);
            }
        }

        internal int Insert(AuthorizationModel model)
        {
            string strSQL = "insert    into    XC_Authorize  (  StartDate,EndDate,Times,AppUID,PcName,SoftId,LastLoginDate,days,Flag)   \r\n                                               values   (@StartDate,@EndDate,@Times,@AppUID,@PcName,@SoftId,@LastLoginDate,@days ,@Flag); ";
            // This one string feeds both EndDate and, encrypted, Flag, so the two columns start
            // from the same text.
            string endCodeString = model.EndDate.ToString("yyyy-MM-dd hh:mm:ss");
            IDataParameter[] parameters = new SQLiteParameter[] { 
                new SQLiteParameter("@StartDate", model.StartDate.ToString("yyyy-MM-dd")), 
                new SQLiteParameter("@EndDate",endCodeString),
                new SQLiteParameter("@Times", model.Times), 
                new SQLiteParameter("@AppUID", model.AppUID), 
                new SQLiteParameter("@PcName", model.PcName),
                new SQLiteParameter("@SoftId", model.SoftId), 
                new SQLiteParameter("@LastLoginDate", model.LastLoginDate.ToString("yyyy-MM-dd")),
                new SQLiteParameter("@days", model.days),
                new SQLiteParameter("@Flag",CKEncrypt.EncryptDES(endCodeString,key))
            };
            // Both inserts go through ExecuteSqlTran, so either both rows are written and 2 is
            // returned, or on any failure neither is and the result is 0.
            List<XcSqlAndParameter> list = new List<XcSqlAndParameter>();
            list.Add(new XcSqlAndParameter(strSQL, parameters));
            XcSqlAndParameter item = new XcSqlAndParameter(@"INSERT INTO CKImport(NewDate) VALUES(@UpdateDate)", new IDataParameter[]
            { new SQLiteParameter("@UpdateDate", model.EndDate.ToString("yyyy-MM-dd")) });
            list.Add(item);
            return this.sqlHelper.ExecuteSqlTran(list);
        }

        internal int UpdateDB(AuthorizationModel model)
        {
            string strSQL = "Update XC_Authorize " +
                "Set Flag=@Flag ," +
                "EndDate=@EndDate " +
                "Where SoftId=@SoftId";
            // Only the date part is used here, and that same text is encrypted into Flag. Every
            // row with this SoftId gets the new date, and the return value is the number of rows
            // changed.
            string endCodeString = model.EndDate.ToString("yyyy-MM-dd");
            IDataParameter[] parameters = new SQLiteParameter[] {
                new SQLiteParameter("@Flag",CKEncrypt.EncryptDES(endCodeString,key)),
                new SQLiteParameter("@EndDate",endCodeString),
                new SQLiteParameter("@SoftId",model.SoftId)
            };
            return this.sqlHelper.ExecuteNonQuery(strSQL, parameters);
        }

        internal AuthorizationModel GetSingle()
        {
            // Only the first row is read; an empty table gives null, which callers must handle.
            DataTable authorization = this.sqlHelper.GetTableWithParams("Select * from XC_Authorize");
            if (authorization != null && authorization.Rows.Count > 0)
            {
                DataRow row = authorization.Rows[0];
                // EndDate comes from decrypting Flag; if decryption fails, DecryptDES returns an
                // error message, and Convert.ToDateTime on that text throws out of this method.
                AuthorizationModel model = new AuthorizationModel {
                    StartDate = DateTime.Parse(row[0].ToString()),
                    EndDate = Convert.ToDateTime( CKEncrypt.DecryptDES(row["Flag"].ToString(), key)),
                    Times = Convert.ToInt32(row["Times"]),
                    AppUID = row["AppUID"].ToString(),
                    PcName = row["PcName"].ToString(),
                    SoftId = Convert.ToInt32(row["SoftId"]),
                    LastLoginDate = DateTime.Parse(row["LastLoginDate"].ToString()),
                    days = Convert.ToInt32(row["days"])
                };
                return model;
            }
            return null;
        }
    }
}
