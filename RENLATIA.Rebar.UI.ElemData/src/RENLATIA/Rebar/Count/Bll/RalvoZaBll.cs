/*
 * Business layer for the DBJingFa rebar detail table and the 构件钢筋明细表 report table. Each method
 * forwards to one RalvoZaDBDal call and returns its result unchanged, so every rule on empty
 * lists, counts and return codes lives in that DAL.
 */
using System.Collections.Generic;
using RENLATIA.Common.Revit;
using RENLATIA.Rebar.UI.ElemData;

namespace RENLATIA.Rebar.Count.Bll
{
	/// <summary>
	/// 数据库钢筋明细表的业务处理,同时提供对数据库钢筋明细表的简单业务处理
	/// </summary>
	public class RalvoZaBll
	{
		#region 构造函数，传入模型文件路径

		/// <summary>
		/// The DAL takes its connection string from strPath here, so every later call works on that
		/// model database file.
		/// </summary>
		public RalvoZaBll(string strPath)
		{
			_dal = new RalvoZaDBDal();
			_dal.SetCnnString(strPath);
		}
		private readonly RalvoZaDBDal _dal;
		#endregion

		#region 插入数据

		/// <summary>
		/// 插入数据
		/// </summary>
		/// <param name="lstDelHostIds">frmDB中DataGridView的所有行</param>
		/// <param name="lstDb"></param>
		/// <returns></returns>
		public int Insert(List<XcDelRebarDataModel> lstDelHostIds, List<RalvoZaDB> lstDb)
		{
			// The DAL first deletes the DBJingFa rows of every host in lstDelHostIds, then inserts
			// lstDb. With nothing to insert it returns 4 if any host was deleted, and 0 otherwise.
			return _dal.Insert(lstDelHostIds, lstDb);
		}

		#endregion
		
		#region 汇总输出

		public List<RalvoZaDB> GetReportRebarData()
		{
			return _dal.GetReportRebarData();
		}

		#endregion
		

		#region 获取全部数据

		public List<RalvoZaDB> GetAllRebars()
		{
			return _dal.GetAllRebars();
		}

		#endregion

		#region 汇总明细表

		public int InsertReportRebar(List<RalvoZaDB> lstRebar)
		{
			return _dal.InsertReportRebar(lstRebar);
		}

		#endregion
		

		#region 清除表

		public int DropTable(List<string> lstTableName)
		{

			return _dal.DropTable(lstTableName);
		}

		#endregion

		#region 依据ID删除构件

		public int DeleteByHostId(List<int> lstID)
		{
			return _dal.DeleteByHostId(lstID);
		}

		#endregion

		#region 依据ID删除构件

		public int DeleteByRebarId(List<int> lstID)
		{
			return _dal.DeleteByRebarId(lstID);
		}

		#endregion

		//依据ID删除构件
		public int DeleteByRebarUniqueId(List<string> lstID)
		{
			return _dal.DeleteByRebarUniqueId(lstID);
		}

		#region 依据ID条件更新并删除构件

		public int DeleteByGroupRelationID(List<int> lstID)
		{
			return _dal.DeleteByGroupRelationID(lstID);
		}

		#endregion

		#region 根据构件ID和钢筋名字删除

		public int DeleteRebar(int hostId, string rebarName)
		{
			return _dal.DeleteRebar(hostId, rebarName);
		}
		#endregion

	}
}
