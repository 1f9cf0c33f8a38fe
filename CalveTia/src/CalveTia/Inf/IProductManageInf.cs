/*
 * Declares the WCF service contract that clients call for user registration, login and logout,
 * administrator accounts and their logged operations, named data tables and related updates. Some
 * operations take typed model objects, while others take users and login data as XML strings and
 * answer with a MsgResult.
 */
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
        /// <summary>
        /// As with Regist, WCF sends the out MsgResult back in the same reply as the UserInfo.
        /// </summary>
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
        /// <summary>
        /// The flag comes before the id, so callers must keep that order.
        /// </summary>
        [OperationContract]
        int SetAdminIsValid(bool isValid, int adminId);
        [OperationContract]
        int AddAdminOperation(AdminOperation adminOperation);
        //单点登录校验，用户为XML
        [OperationContract]
        MsgResult UserCheckDj(string user);
        //网络登录校验，用户与登录信息为XML
        [OperationContract]
        MsgResult UserCheckNet(string user, string loginData);
        //以程序标识登录
        [OperationContract(Name = "LoginByAppKey")]
        MsgResult Login(string appKey, string loginData);
        /// <summary>
        /// The explicit Name keeps this overload apart from the other two Login methods, because
        /// WCF needs each operation name in a contract to be unique.
        /// </summary>
        [OperationContract(Name = "LoginUser")]
        MsgResult Login(UserInfo user);
        //退出登录，用户为XML
        [OperationContract]
        MsgResult UserLoginOut(string user, string uiKey);
        //保存用户信息，用户为XML
        [OperationContract]
        MsgResult SaveUserInfo(string user);
    }
}
