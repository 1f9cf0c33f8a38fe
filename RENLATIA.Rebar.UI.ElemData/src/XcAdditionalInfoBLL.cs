/*
 * Business layer for the AdditionalInfo table. The constructor binds an XcAdditionalInfoDal to one
 * database file, and Update and GetAdditionalInfo forward to it, returning its results unchanged,
 * including null when no row matches.
 */
namespace RENLATIA.Rebar.UI.ElemData
{
    /// <summary>
    /// 附属构件汇总表业务逻辑类XcAdditionalInfo 的摘要说明
    /// </summary>
    public class XcAdditionalInfoBll
    {
        private XcAdditionalInfoDal dal;
        /// <summary>
        /// 构造函数
        /// </summary>
        public XcAdditionalInfoBll(string dbFile)

        {
            dal = new XcAdditionalInfoDal();
            dal.SetCnnString(dbFile);
        }

        /// <summary>
        /// 插入数据库
        /// </summary>
        /// <returns></returns>
        public int Update(XcAdditionalInfo info)
        {
            // This only rewrites an existing row; no row is added.
            return dal.Update(info);
        }

        /// <summary>
        /// 获取配置信息
        /// </summary>
        /// <returns></returns>
        public XcAdditionalInfo GetAdditionalInfo(string uniqueid)
        {
            return dal.GetAdditionalInfo(uniqueid);
        }
    }
}
