// Stand-in of the licence server behind IProductManageInf and of the client proxy that reaches it
// (the server is not served): every request is refused, nothing is ever granted.
using System;
using System.Data;
using CalveTia.Inf;
using CalveTia.Inf.Model;
using CalveTia.Model;
using ProductManager.Model;

namespace LicenceServer
{
    public class ProductManageInfClient : IProductManageInf
    {
        public ProductManageInfClient(string endpointConfigurationName, string remoteAddress)
        {
            this.EndpointConfigurationName = endpointConfigurationName;
            this.RemoteAddress = new Uri(remoteAddress);
        }

        public string EndpointConfigurationName { get; }

        public Uri RemoteAddress { get; }

        /// <summary>The answer the server gives to every request.</summary>
        private MsgResult Refusal()
        {
            // No request is sent to RemoteAddress in this stub, unlike a client proxy, which
            // passes each call to the server. Every call that gives a MsgResult gets this refusal,
            // with Code -1.
            return new MsgResult { Code = -1, Result = "fail", Message = "授权服务器拒绝了请求: " + this.RemoteAddress };
        }

        public UserInfo Regist(UserInfo user, out MsgResult msg) { msg = this.Refusal(); return null; }

        public UserInfo Login(UserInfo user, out MsgResult msgCode) { msgCode = this.Refusal(); return null; }

        public int Update(UserInfo user, out MsgResult msgCode) { msgCode = this.Refusal(); return 0; }

        public void LoginOut(UserInfo user) { }

        public DataTable GetTable(string name) { return null; }

        public int UpdateDj(DjModel model) { return 0; }

        public int UpdateSvc(UserInfo user, int type) { return 0; }

        public AdminInfo AdminLogin(AdminInfo admin) { return null; }

        public int AddAdmin(AdminInfo adminInfo) { return 0; }

        public int SetAdminIsValid(bool isValid, int adminId) { return 0; }

        public int AddAdminOperation(AdminOperation adminOperation) { return 0; }

        public MsgResult UserCheckDj(string user) { return this.Refusal(); }

        public MsgResult UserCheckNet(string user, string loginData) { return this.Refusal(); }

        public MsgResult Login(string appKey, string loginData) { return this.Refusal(); }

        public MsgResult Login(UserInfo user) { return this.Refusal(); }

        public MsgResult UserLoginOut(string user, string uiKey) { return this.Refusal(); }

        public MsgResult SaveUserInfo(string user) { return this.Refusal(); }
    }
}
