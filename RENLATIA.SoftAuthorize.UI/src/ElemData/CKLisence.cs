/*
 * Licence checks built on AuthModelDal and XcPc. The public methods open the database at
 * CKPath.CPTable, read the first licence row and combine it with this machine's identifiers. Check
 * decides whether the program may run and records the login. Export copies the database file out.
 * Import reads an encrypted end date from a file and writes it into the stored record.
 */
using System;
using System.IO;
using RENLATIA.DBHelper;

namespace RENLATIA.SoftAuthorize.UI.ElemData
{
    /// <summary>
    /// 授权处理
    /// </summary>
    public sealed class CKLisence
    {
        public static void GetEndDate(out string key, out DateTime dtResult)
        {
            string strDbPath = CKPath.CPTable;
            // Both outputs have defaults set before the try. If no licence row exists, GetSingle
            // returns null, the EndDate access throws, and the catch passes the exception on.
            key = null;
            dtResult = DateTime.Now;
            try
            {
                AuthModelDal dal = new AuthModelDal(strDbPath);
                AuthorizationModel authorization = dal.GetSingle();
                XcPc pc = new XcPc();
                if (authorization.EndDate != null)
                {
                    dtResult = authorization.EndDate;
                    key = pc.UID;
                }
                return;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static bool Check(out string msg)
        {
            string strDbPath = CKPath.CPTable;
            try
            {
                AuthModelDal dal = new AuthModelDal(strDbPath);
                AuthorizationModel authorization = dal.GetSingle();
                XcPc pc = new XcPc();
                if (authorization.EndDate == null)
                {
                    msg = "试用时使用注册流程，用户可以获取15天的试用期" + "\n" + "授权码" + pc.UID + "\n" + "请联系:" + CKPath.CompanyTel;
                    return true;
                }
                else
                {
                    DateTime now = DateTime.Now;
                    // Check returns true only when none of the three failure flags is set. boo1 is
                    // set when between 1 and 15 days remain, so an EndDate 10 days ahead gives
                    // false, while one 30 days ahead can give true.
                    double totalDays = (authorization.EndDate - now).TotalDays;
                    bool boo1 = (totalDays >= 1.0) && (totalDays <= 15.0);
                    // Only calendar dates are compared, so Times rises at most once per day: a
                    // last login yesterday at 23:00 and a start now at 08:00 adds one, but a
                    // second start today adds nothing.
                    bool isLogin = DateTime.Parse(authorization.LastLoginDate.ToString("yyyy-MM-dd")) < DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd"));
                    if (isLogin)
                    {
                        authorization.Times+=1;
                    }
                    authorization.LastLoginDate = DateTime.Now;
                    // The record, with its new LastLoginDate and Times, is written through Insert,
                    // and the return value of that call is not checked.
                    dal.Insert(authorization);
                    TimeSpan span = authorization.EndDate - now;
                    // days must equal the character count of this machine's base-board serial, so
                    // a 9-character serial needs days = 9, or the check fails.
                    bool boo2 = (span.TotalDays < 1.0) || (authorization.days != pc.m_strBaseBoadrSeq.Length);
                    // More than 20 counted login days also fails the check.
                    bool boo3 = authorization.Times > 20;
                    if (!(boo1 || boo2 || boo3))
                    {
                        msg = "授权码：" + pc.UID + "\n" + "授权日期：" + authorization.EndDate.ToString("yyyy-MM-dd");
                        return true;
                    }
                    msg = "授权码：" + pc.UID + "\n" + "已到授权日期，授权失效";
                    return false;
                }
            }
            catch (Exception)
            {
                // Any exception ends here with false, including a missing row, which surfaces as a
                // null access.
                msg = "当前系统为初始环境。" + "\n" + "请初始化授权控件：" + CKPath.CPTable;
                return false;
            }
        }

        public static bool Export(string strFile)
        {
            string strDbPath = CKPath.CPTable;
            try
            {
                if (strDbPath == null)
                {
                    return false;
                }
                AuthModelDal dal = new AuthModelDal(strDbPath);
                AuthorizationModel authorization = dal.GetSingle();
                XcPc pc = new XcPc();
                if (authorization == null)
                {
                    return false;
                }
                // An existing target file is deleted first, and then the whole database file is
                // copied as a string through XCFileHelper. When GetSingle finds no row, false is
                // returned before anything is written.
                if (File.Exists(strFile))
                {
                    File.Delete(strFile);
                }
                XCFileHelper.CreatePath(strFile, false);
                string fileContent = XCFileHelper.ReadFileAsString(strDbPath);
                XCFileHelper.WriteFileAsString(strFile, fileContent);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool Import(string strFile)
        {
            string strDbPath = CKPath.CPTable;
            try
            {
                XcPc pc = new XcPc();
                // The import file holds a 30-character key (0x1e) followed by the ciphertext; a
                // file shorter than 30 characters makes Substring throw, and the catch turns that
                // into false.
                string keyString = XCFileHelper.ReadFileAsString(strFile).Substring(0, 0x1e);
                string desString = XCFileHelper.ReadFileAsString(strFile).Substring(30);
                AuthModelDal dal = new AuthModelDal(strDbPath);
                AuthorizationModel authorization = dal.GetSingle();
                if (authorization == null)
                {
                    return false;
                }
                // A decrypt failure returns the exception text rather than an empty string, so it
                // reaches Convert.ToDateTime, which throws unless the text parses as a date, again
                // ending in false.
                string dateString = CKEncrypt.DecryptDES(desString, keyString);
                if (string.IsNullOrEmpty(keyString) || string.IsNullOrEmpty(dateString))
                {
                    return false;
                }
                authorization.EndDate = Convert.ToDateTime(dateString);
                int rows = dal.UpdateDB(authorization);
                // Success means exactly one row with this SoftId was updated.
                return (rows == 1);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
