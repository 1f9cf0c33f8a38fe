using System.Data;
using System.ServiceModel;
using ProductManager.Model;
using CalveTia.Model;
using CalveTia.Inf.Model;
namespace CalveTia.Inf
{
    [ServiceContract]
    public interface IProductManageInf
    {
        /// <summary>
        /// Results come back twice: the returned UserInfo and the out MsgResult.
        /// </summary>
        [OperationContract]
        UserInfo Regist(UserInfo user, out MsgResult msg);
        [OperationContract]
        UserInfo Login(UserInfo user, out MsgResult msgCode);
        //更新用户信息
        [OperationContract]
        int Update(UserInfo user, out MsgResult msgCode);
        //退出登录
        [OperationContract]
        void LoginOut(UserInfo user);
        /// <summary>
        /// Returns a DataTable chosen by name, so callers depend on table names.
        /// </summary>
        [OperationContract]
        DataTable GetTable(string name);
        //更新对机信息
        [OperationContract]
        int UpdateDj(DjModel model);
        //更新相关时间
        [OperationContract]
        int UpdateSvc(UserInfo user, int type);
        [OperationContract]
        AdminInfo AdminLogin(AdminInfo admin);
        [OperationContract]
        int AddAdmin(AdminInfo adminInfo);
        [OperationContract]
        int SetAdminIsValid(bool isValid, int adminId);
        [OperationContract]
        int AddAdminOperation(AdminOperation adminOperation);
    }
}
