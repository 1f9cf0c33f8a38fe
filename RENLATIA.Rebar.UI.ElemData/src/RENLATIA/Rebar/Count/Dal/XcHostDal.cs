/*
 * Writes and reads the HostProperty table, one element per row. Insert maps each XcHost field to a
 * column by position in a single parameterised statement. DeleteByHostId removes rows one 构件ID at
 * a time, and GetElemNumber groups rows by 构件类型 to count the elements of each type for the summary
 * table.
 */
using System.Collections.Generic;
using System.Data;
using RENLATIA.Common.Revit;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData;

namespace RENLATIA.Rebar.Count.Dal
{
    public class XcHostDal : XcBaseDal
    {
        #region 插入数据

        public int Insert(List<XcHost> lstHost)
        {
            
            // Empty or null input returns 0 before any SQL is built.
            if (lstHost == null || lstHost.Count == 0)
            {
                return 0;
            }

            string strSql = @"insert into HostProperty (
ID,构件类型,构件名称,构件ID,构件长度,构件高度,构件厚度
,钢筋工程量,大芯模钢筋长度,大芯模钢筋规格,大芯模钢筋面积,大芯模钢筋根数,大芯模钢筋单位,面筋长度,面筋规格,面筋面积
,面筋根数,面筋单位,异型长度,异型规格,异型面积,异型根数,异型单位,基础长度,基础规格,基础面积,基础根数,基础单位,板负筋根数,板负筋长度,板负筋规格,板负筋面积,板负筋单位
,混凝土工程量,混凝土直径,模板工程量,构件用量工程量,标高,底部相对标高,所在楼层,二维坐标系构件长度系数

)

VALUES (?,?,?,? ,?,?,?,?,?
,?,?,?,?,?,?,?,?,?,?
,?,?,?,?,?,?,?,?,?,?
,?,?,?,?,?,?, ?,?,?,? 
,?,? )

";
            List<XcSqlAndParameter> dicSql = new List<XcSqlAndParameter>();
            foreach (XcHost jf in lstHost)
            {
                // Parameters are positional, so their order must match the column list above one
                // for one. Adding a column means adding a column name, a ? and a value at the same
                // place.
                IDataParameter[] dips = GetSqliteParameters(
jf.m_ID,
jf.m_strElementType,
jf.m_strElementName,
jf.m_iElementID,
jf.m_length,
jf.m_height,
jf.m_thickness,



jf.altogetherProjectAmount,
jf.m_dGL,
jf.m_Spec_large,
jf.m_Area_large,
jf.m_Amount_large,
jf.m_strUnit_large,
jf.m_dGL_face,
jf.m_Spec_face,
jf.m_Area_face,
jf.m_Amount_face,
jf.m_strUnit_face,
jf.m_dGL_odd,
jf.m_Spec_odd,
jf.m_Area_odd,
jf.m_Amount_odd,
jf.m_strUnit_odd,
jf.m_dGL_foundation,
jf.m_Spec_foundation,
jf.m_Area_foundation,
jf.m_Amount_foundation,
jf.m_strUnit_foundation,

jf.m_Amount_rebarPibbed,
// XcHost keeps no 板负筋 length, spec, area or unit, so those columns stay empty.
null,
null,
null,
null,


jf.concreteProjectAmount,
jf.diameterProjectAmount,
jf.templateProjectAmount,
jf.elemProjectAmount,
jf.m_Biaogao,
jf.m_foundBiaogao,
jf.m_FloorName,
jf.m_BiaogaoXishu
                     );

                XcSqlAndParameter sap = new XcSqlAndParameter();
                sap.ParameterList = dips;
                dicSql.Add(sap);
            }

            if (dicSql.Count > 0)
            {
                // Only the first entry carries the SQL text; the rest carry just their parameter
                // arrays. The whole list goes to SqliteHelper.ExecuteSql in one call, and that
                // call's result is returned.
                dicSql[0].SqlStr = strSql;
                return SqliteHelper.ExecuteSql(dicSql);
            }

            return 0;

        }

        #endregion

        #region 删除数据

        /// <summary>
        /// 删去这些构件（构件ID）的 HostProperty 行，返回删去的行数
        /// </summary>
        public int DeleteByHostId(List<int> lstID)
        {
            int count = 0;
            foreach (int id in lstID)
            {
                // Each id runs its own DELETE and the affected-row counts add up, so ids [5, 7]
                // with two rows each return 4; an empty list returns 0.
                count += SqliteHelper.ExecuteSqlCommand("DELETE FROM HostProperty WHERE 构件ID = ?", GetSqliteParameters(id));
            }
            return count;
        }

        #endregion


        //汇总表工程量统计
        public IList<ElemInfo> GetElemNumber()
        {
            string strSql = @"SELECT to_char(count(构件ID)), 构件类型 from HostProperty group by 构件类型";

            IList<ElemInfo> lstInfo = new List<ElemInfo>();
            DataSet ds = SqliteHelper.GetDataSet(strSql);
            if (ds != null && ds.Tables.Count != 0)
            {
                DataTable dtt = ds.Tables[0];
                if (dtt != null && dtt.Rows.Count != 0)
                {
                    for (int i = 0; i < dtt.Rows.Count; i++)
                    {
                        ElemInfo eInfo = new ElemInfo();
                        // Column 0 is the count and column 1 the type, both kept as strings. A
                        // null DataSet or an empty result gives an empty list, not null.
                        eInfo.ElemNumber = dtt.Rows[i][0].ToString();
                        eInfo.Name = dtt.Rows[i][1].ToString();
                        lstInfo.Add(eInfo);
                    }
                }
            }

            return lstInfo;
        }

    }
}
