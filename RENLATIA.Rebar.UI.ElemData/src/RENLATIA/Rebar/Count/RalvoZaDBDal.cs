using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENLATIA.Common.Revit;
using RENLATIA.DBHelper;

namespace RENLATIA.Rebar.Count
{
	/// <summary>
	/// 数据库钢筋明细表的操作
	/// </summary>
	public class RalvoZaDBDal : RENLATIA.Rebar.UI.ElemData.XcBaseDal
	{
		#region 插入数据

		/// <summary>
		/// 插入数据
		/// </summary>
		/// <param name="lstDelHostIds">frmDB中DataGridView的所有行</param>
		/// <param name="lstDb"></param>
		/// <returns></returns>
		public int Insert(List<RENLATIA.Rebar.UI.ElemData.XcDelRebarDataModel> lstDelHostIds, List<RalvoZaDB> lstDb)
		{
			// Stays 0 when no host rows were deleted; becomes 4 once any host's old rows are
			// removed, and is returned as-is when there is nothing to insert.
			int module = 0;

			if (lstDelHostIds != null && lstDelHostIds.Count > 0)
			{
				// Each host's existing rows are deleted one host at a time before the new rows go
				// in, so re-saving a host replaces its rows instead of adding duplicates.
				lstDelHostIds.ForEach(s =>
				{
					DeleteByHostId(new List<int>() { s.HostID });
					module = 4;
				});
			}

			// Null or empty input inserts nothing, but the deletes above have already run.
			if (lstDb == null || lstDb.Count == 0)
			{
				return module;
			}
			string strSql = @"insert into DBJingFa ([构件ID],[构件唯一ID],[构件名称],[构件长度],[构件高度],[构件厚度],
[楼层名称],[钢筋名称],[钢筋间距],[钢筋直径],[钢筋分布类型],
[钢筋唯一ID],[钢筋根数],[计算方式],[钢筋计算长度],[钢筋长度],[钢筋初始长度],[钢筋结构长度],指北针角度,构件类别 ) 
VALUES ( ?,?,?,?,?,?,
?,?,?,?,?,
?,?,?,?,? ,? ,?,?,?)
";

			// The SQL text has no {n} placeholders, so string.Format below returns it unchanged
			// and these characters are not used in the statement.
			List<char> dd = new List<char>() { '?', '?', '?', '?', '?', '?' ,'?' ,'?' ,'?' ,'?' };
			int j = 0;

			List<XcSqlAndParameter> lstSqlAndParams = new List<XcSqlAndParameter>();
			foreach (RalvoZaDB db in lstDb)
			{
				// Pre-increment makes j run 1, 2, 3…; every 50th row adds ';' and every other row
				// adds ','. For example, with 100 rows the list holds 10 '?' plus 98 ',' and 2
				// ';'.
				string separator = ++j % 50 == 0 ? ";" : ",";
				dd.Add(separator[0]);


				// Argument order must match the column list in strSql exactly, twenty values;
				// Module and Type enums are stored as their int values.
				IDataParameter[] dips = GetSqliteParameters(db.HostId, db.HostUniqeId, db.HostName, db.HostLength, db.HostHeight, db.HostThickness,
					  db.LevelNum, db.RebarName, db.RebarSpace, db.RebarDiameter, (int)db.Module,
					 db.RebarUniqeId, db.RebarCount, (int)db.Type, db.CalRebarLength, db.RebarLength, db.OrginalRebarLength, db.StructuralRebarLength, db.Angle, db.ConstructionPartType);


				XcSqlAndParameter xsp = new XcSqlAndParameter();
				xsp.ParameterList = dips;
				lstSqlAndParams.Add(xsp);
			}

			strSql = string.Format(strSql, dd.ToArray());

			if (lstSqlAndParams.Count > 0)
			{
				// Only the first entry carries the SQL text; the helper is handed the whole list,
				// each entry with its own parameter set.
				lstSqlAndParams[0].SqlStr = strSql;
				return SqliteHelper.ExecuteSql(lstSqlAndParams);
			}

			return 0;
		}

		#endregion

		#region 汇总输出

		/// <summary>
		/// Lists the same twenty columns the insert writes, so every stored field is read back.
		/// </summary>
		public List<RalvoZaDB> GetReportRebarData()
		{
			string strSql = @"SELECT [构件ID]
      ,[构件唯一ID]
      ,[构件名称]
      ,[构件长度]
      ,[构件高度]
      ,[构件厚度]
      ,[楼层名称]
      ,[钢筋名称]
      ,[钢筋间距]
      ,[钢筋直径]
      ,[钢筋分布类型]
      ,[钢筋唯一ID]
      ,[钢筋根数]
      ,[计算方式]
      ,[钢筋计算长度]
      ,[钢筋长度]
      , [钢筋初始长度]
      , [钢筋结构长度]
      ,指北针角度
      ,构件类别
  FROM DBJingFa";
			DataTable dt = SqliteHelper.GetDataTable(strSql);
			return RalvoZaDB.FromDatatable(dt);
		}

		#endregion

		#region 获取全部构件信息

		/// <summary>
		/// SELECT * brings back every column, including any not named in GetReportRebarData.
		/// </summary>
		public List<RalvoZaDB> GetAllRebars()
		{
			string strSql = @"SELECT *
  FROM DBJingFa";
			DataTable dt = SqliteHelper.GetDataTable(strSql);
			return RalvoZaDB.FromDatatable(dt);
		}

		#endregion

		#region 插入数据

		/// <summary>
		/// 插入数据库构件钢筋明细表
		/// </summary>
		/// <param name="lstRebar"></param>
		/// <returns></returns>
		public int InsertReportRebar(List<RalvoZaDB> lstRebar)
		{
			if (lstRebar == null || lstRebar.Count == 0)
			{
				return 0;
			}

			// Twelve placeholders; the parameter order below must follow this column list, with
			// HostId going into 序号 and ConstructionPartType into 系统类型.
			string strSql = @"insert into 构件钢筋明细表(序号,系统类型,构件名字,钢筋名称,钢筋直径,指北针角度,楼层名字,钢筋分布类型,钢筋根数

,钢筋间距

,钢筋长度

,计算公式

)

VALUES (?   ,?  ,? ,?  ,?,?  ,? ,? ,?,?,?,?)

";

			List<XcSqlAndParameter> lstSqlAndParams = new List<XcSqlAndParameter>();
			foreach (RalvoZaDB db in lstRebar)
			{
				IDataParameter[] dips = GetSqliteParameters(db.HostId, db.ConstructionPartType, db.HostName, db.RebarName, db.RebarDiameter,
					  db.Angle, db.LevelNum, (int)db.Module, db.RebarCount, db.RebarSpace, db.RebarLength, db.CalRebarLength
					);

				XcSqlAndParameter xsp = new XcSqlAndParameter();
				xsp.ParameterList = dips;
				lstSqlAndParams.Add(xsp);
			}


			if (lstSqlAndParams.Count > 0)
			{
				lstSqlAndParams[0].SqlStr = strSql;
				return SqliteHelper.ExecuteSql(lstSqlAndParams);
			}

			return 0;
		}

		#endregion

		#region 清除表

		/// <summary>
		/// 清除表
		/// </summary>
		/// <param name="lstTableName"></param>
		/// <returns></returns>
		public int DropTable(List<string> lstTableName)

		{
			int iMax = 0;

			foreach (string tableName in lstTableName)
			{
				// Doubling ']' keeps a name inside the square brackets as one identifier. A null
				// name becomes "" through the + "" concatenation. The value returned is the count
				// from the last table only.
				string sql = "DROP TABLE IF EXISTS [" + (tableName + "").Replace("]", "]]") + "]";
				iMax = SqliteHelper.ExecuteSqlCommand(sql);
			}

			return iMax;
		}

		#endregion

		#region 依据ID删除构件

		/// <summary>
		/// 依据ID删除构件
		/// </summary>
		/// <param name="lstID"></param>
		/// <returns></returns>
		public int DeleteByHostId(List<int> lstID)
		{
			// The id list is joined as "1,2,3" into the IN list (SQLite has no StrTableToField to
			// split it), so its rows are compared with 构件ID.
			string sql = @"DELETE  FROM DBJingFa
WHERE 构件ID IN ({0})";

			// An empty list gives "IN ()", which matches nothing.
			string strPara = string.Join(",", lstID);
			sql = string.Format(sql, strPara);
			return SqliteHelper.ExecuteSqlCommand(sql);
		}

		#endregion

		#region 依据ID删除构件

		/// <summary>
		/// 依据ID删除构件
		/// </summary>
		/// <param name="lstID"></param>
		/// <returns></returns>
		public int DeleteByRebarId(List<int> lstID)
		{
			string sql = "DELETE FROM DBJingFa WHERE 钢筋ID IN ({0})";

			List<string> arrSql = new List<string>();
			foreach (int id in lstID)
			{
				// Each id is written into the SQL as a quoted text literal, for example 5 becomes
				// '5'. An empty list gives "IN ()".
				arrSql.Add("'" + id + "'");
			}

			sql = string.Format(sql, string.Join(",", arrSql));
			return SqliteHelper.ExecuteSqlCommand(sql);
		}

		#endregion

		//依据ID删除构件
		public int DeleteByRebarUniqueId(List<string> lstID)
		{
			string sql = @"DELETE  FROM DBJingFa
			WHERE instr(',' || ? || ',', ',' || 钢筋唯一ID || ',') > 0";

			// The whole comma-joined list is bound as one parameter and each row's id is looked up
			// in it between commas (SQLite has no StrTableToField to split it), so a single
			// statement covers every id.
			string strPara = string.Join(",", lstID);
			IDataParameter[] dips = GetSqliteParameters(strPara);
			return SqliteHelper.ExecuteSqlCommand(sql, dips);
		}

		#region 依据ID条件更新并删除构件

		/// <summary>
		/// 依据ID条件更新并删除构件
		/// </summary>
		/// <param name="lstID"></param>
		/// <returns></returns>
		public int DeleteByGroupRelationID(List<int> lstID)
		{
			string sql = @"DELETE  FROM DBJingFa
WHERE 组ID IN ({0})";

			string strPara = string.Join(",", lstID);
			sql = string.Format(sql, strPara);
			// Returns 1 or -1 for success or failure rather than a row count.
			bool isSucce = SqliteHelper.ExecuteDbCommand(sql);
			if (isSucce)
			{
				return 1;
			}

			return -1;
		}

		#endregion

		#region 根据构件ID和钢筋名字删除钢筋

		/// <summary>
		/// 根据构件ID和钢筋名字删除钢筋
		/// </summary>
		/// <param name="hostId"></param>
		/// <param name="rebarName"></param>
		/// <returns></returns>
		public int DeleteRebar(int hostId, string rebarName)
		{
			string sql = @"DELETE  FROM DBJingFa
WHERE 构件ID=? and 钢筋名称 = ?";

			IDataParameter[] dips = GetSqliteParameters(hostId, rebarName);
			return SqliteHelper.ExecuteSqlCommand(sql, dips);
		}

		#endregion

		#region 执行单条SQL

		/// <summary>
		///  执行单条SQL
		/// </summary>
		/// <param name="sql"></param>
		public void ExcuteSingleSQL(string sql)
		{

			SqliteHelper.ExecuteDbCommand(sql);

		}

		#endregion

		/// <summary>
		/// UPDATE 表名 SET 字段名='新值' WHERE 条件   
		/// UPDATE [HostProperty] SET 厚度=5 WHERE 厚度=5
		///tableName表名 不能空
		///columnname列名 不能空
		///columnvalue列值 不能空
		///elementid  构件ID
		/// </summary>
		/// <returns></returns>
		public int UpdateSql(string tablename, object columnname, string columnvalue, string elementid)
		{
			// Table and column names cannot be bound as parameters, so they are bracket-quoted
			// with ']' doubled; the value and ElementID are bound. Rows are matched on ElementID,
			// so tables without that column cannot be updated this way.
			string strSql = "UPDATE  [" + (tablename + "").Replace("]", "]]") + "] set [" + (columnname + "").Replace("]", "]]") + @"]=? where ElementID=?";
			IDataParameter[] dips = GetSqliteParameters(columnvalue, elementid);
			return SqliteHelper.ExecuteSqlCommand(strSql, dips);
		}


		#region 依次执行多条sql

		/// <summary>
		/// 依次执行多条sql
		/// </summary>
		/// <param name="lstSql"></param>
		/// <returns></returns>
		public int ExcuteMultiSQL(List<string> lstSql)
		{
			
			// Returns the count the helper reports for the list it was given.
			return SqliteHelper.ExecuteDbCommands(lstSql);
			
		}

		#endregion
	}
}
