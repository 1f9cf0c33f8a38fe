/*
 * Business layer for the HostProperty table. The constructor binds an XcHostDal to one database
 * file, and the methods forward inserts, deletes by 构件ID and the per-type element count to it,
 * returning the DAL's results unchanged.
 */
using System.Collections.Generic;
using RENLATIA.Common.Revit;
using RENLATIA.Rebar.Count.Dal;
using RENLATIA.Rebar.UI.ElemData;

namespace RENLATIA.Rebar.Count.Bll
{
    public class XcHostBll
    {
        #region 构造函数

        public XcHostBll(string strPath)
        {
            dal = new XcHostDal();
            dal.SetCnnString(strPath);
        }
        private XcHostDal dal;
        #endregion

        #region 插入数据

        /// <summary>
        /// 数据
        /// </summary>
        /// <param name="lstHost"></param>
        /// <returns></returns>
        public int Insert(List<XcHost> lstHost)
        {
            // An empty or null list returns 0 without touching the database.
            return dal.Insert(lstHost);
        }
        #endregion

        /// <summary>
        /// 删去这些构件的 HostProperty 行
        /// </summary>
        public int DeleteByHostId(List<int> lstID)
        {
            return dal.DeleteByHostId(lstID);
        }

        //汇总表工程量统计
        public IList<ElemInfo> GetElemNumber()
        {
            return dal.GetElemNumber();
        }
    }
}
