#region

using System;
using RENLATIA.Common;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData.Model;

#endregion

namespace RENLATIA.Rebar.UI.ElemData
{
    public class XcColumnInfoBll : XcBaseBll
    {
        public XcColumnInfoBll(string strPath)
        {
            // Column data access goes to the database at strPath.
            dal = new XcColumnDal(strPath);
        }

        /// <summary>
        ///     修改钢筋detail
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        public int UpdateRebarJson(XcUIBaseColumn col)
        {
            try
            {
                // dal must be an XcColumnDal; otherwise the cast gives null and the call
                // throws into the catch, which returns 0.
                return (dal as XcColumnDal).UpdateRebarJson(col);
            }
            catch (Exception e)
            {
                $@"{e.GetExceptionInfo()}{Environment.NewLine}{SqlHelper.SqlCmd.CommandText}".WriteLog();
                return 0;
            }
        }

        /// <summary>
        ///     修改钢筋detail
        /// </summary>
        /// <param name="json"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public int UpdateRebarJson(string json, int id)
        {
            try
            {
                // Uses the same cast rule; returns 0 on any failure.
                return (dal as XcColumnDal).UpdateRebarJson(json, id);
            }
            catch (Exception e)
            {
                $@"{e.GetExceptionInfo()}{Environment.NewLine}{SqlHelper.SqlCmd.CommandText}".WriteLog();
                return 0;
            }
        }
    }
}
