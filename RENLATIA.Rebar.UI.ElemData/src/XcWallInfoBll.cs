/*
 * Wall attribute data access on an XcWallInfoDal, adding two lookups keyed by a wall id: the
 * stored thickness from T_WallThicknessAttribute, and the first attribute row of one of two
 * reinforcement categories turned into an ElemInfo. Both pass the id as a parameter and return 0
 * or null when the id is 0 or the category name is blank.
 */
#region

using System;
using RENLATIA.Common;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData.Model;

#endregion

namespace RENLATIA.Rebar.UI.ElemData
{
    public class XcWallInfoBll : XcBaseBll
    {
        public XcWallInfoBll(string strPath)
        {
            dal = new XcWallInfoDal(strPath);
        }

        /// <summary>
        ///     获取墙厚转换为墙厚分段
        /// </summary>
        /// <returns></returns>
        public int GetConverThickness(int id, string p_CategoryName)
        {
            try
            {
                // p_CategoryName is only checked for being non-blank; it does not affect the
                // query.
                if (id != 0 && !string.IsNullOrWhiteSpace(p_CategoryName))
                {
                    var sql = $"SELECT Thickness from T_WallThicknessAttribute where RefWallId=@RefId";
                    var thickness = (dal as XcWallInfoDal).GetScalar(sql, parameters =>
                    {
                        parameters.Add("@RefId", id);
                    });
                    if (thickness != null && thickness != DBNull.Value)
                    {
                        // The value must parse as an integer; text such as 200.5 throws and the
                        // catch returns 0.
                        return int.Parse(thickness.ToString());
                    }

                    // A missing row or a NULL thickness gives 0.
                    return default;
                }

                return default;
            }
            catch (Exception e)
            {
                $@"{e.GetExceptionInfo()}{Environment.NewLine}{SqlHelper.SqlCmd.CommandText}".WriteLog();
                return 0;
            }
        }

        /// <summary>
        ///     获取通用数据
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="p_CategoryName">名</param>
        /// <returns></returns>
        public ElemInfo GetCommonData(int id, string p_CategoryName)
        {
            if (id != 0 && !string.IsNullOrWhiteSpace(p_CategoryName))
            {
                // Only the two reinforcement categories pass, which also limits the table name
                // built from the category to those two.
                if (!p_CategoryName.Equals(XcGlobalConstants.StrReinforcedSteel) &&
                    !p_CategoryName.Equals(XcGlobalConstants.StrRegionalReinforcement))
                {
                    return null;
                }

                var sql = $"SELECT * FROM T_{p_CategoryName}Attribute WHERE RefWallId=@RefId";

                // Unlike GetConverThickness there is no catch here, so query or load errors reach
                // the caller.
                var dt = (dal as XcWallInfoDal).QueryData(sql, parameters => { parameters.Add("@RefId", id); });
                if (dt?.Rows.Count > 0)
                {
                    // Only the first matching row is used.
                    var elemInfo = new ElemInfo(dt.Rows[0]);
                    if (p_CategoryName.Equals(XcGlobalConstants.StrReinforcedSteel))
                    {
                        return elemInfo.LoadWallRebarInfo();
                    }

                    if (p_CategoryName.Equals(XcGlobalConstants.StrRegionalReinforcement))
                    {
                        return elemInfo.LoadWallAreaRebarInfo();
                    }

                    return null;
                }

                return null;
            }

            return null;
        }
    }
}
