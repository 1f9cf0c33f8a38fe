using System;
using System.IO;
using CalveTia.Inf.Model;
using ProductManager.Model;
using RENLATIA.SoftAuthorize.UI.Utils;
using Xunit;

namespace RENLATIA.SoftAuthorize.UI.Tests
{
    /// <summary>
    /// The licence login below its windows (the windows do not run under Mono): the refusal of the
    /// licence server the setting names, the date rule of a single-point licence and the saved logins.
    /// One class, because UserCheck keeps its state in static fields.
    /// </summary>
    public class UserCheckTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "UserCheckTests-" + Guid.NewGuid().ToString("N"));

        public UserCheckTests()
        {
            Directory.CreateDirectory(folder);
            UserCheck.ConfPath = folder;
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>The settings file: the server at this machine and one licence record.</summary>
        private void WriteUserInfo(string date, string endDate, string key)
        {
            File.WriteAllText(Path.Combine(folder, "userinfo.xml"),
                "<ManagerInf><Server Address=\"http://127.0.0.1:8733/ProductManageInf\" Binding=\"CustomBinding_IProductManageInf\" RemoteLoginPc=\"true\" />"
                + "<User><Pc Key=\"" + key + "\" AuthKey=\"K-1\" Date=\"" + date + "\" EndDate=\"" + endDate + "\" Account=\"13800000000\" PcName=\"PC\" /></User></ManagerInf>");
        }

        [Fact]
        public void TheLicenceServerRefusesLoginRegistrationAndUserCheck()
        {
            WriteUserInfo("", "", "");
            UserCheck.User = null;

            Assert.Null(UserCheck.CheckLogin("13800000000", "secret", false));
            Assert.Null(UserCheck.CheckLogin(new UserInfo { CellPhone = "13800000000", Password = "secret" }));
            MsgResult answer = UserCheck.UserLogin(new UserInfo { CellPhone = "13800000000", Password = "secret" });
            Assert.NotEqual("success", answer.Result);
            Assert.Contains("127.0.0.1", answer.Message);
            Assert.Null(UserCheck.User);
            // A licence record without dates is a request not yet granted; an unknown code has none.
            Assert.Equal(2, UserCheck.CheckAuthorizeStep("K-1"));
            Assert.Equal(1, UserCheck.CheckAuthorizeStep("K-2"));
            // Nobody logged in and nothing saved: the login gate asks for a login.
            Assert.Equal(3, UserCheck.IsValidUser(UserCheck.User, 0));
        }

        [Theory]
        [InlineData(-10, 10, "M-1", true)]
        [InlineData(-10, -1, "M-1", false)]   // expired
        [InlineData(1, 10, "M-1", false)]     // not yet started
        [InlineData(-10, 10, "", false)]      // no machine code
        [InlineData(-10, 400000, "", true)]   // permanent: past the year 3000
        public void SinglePointLicenceHoldsFromItsDateToItsEndDate(int startDays, int endDays, string key, bool inForce)
        {
            WriteUserInfo(DateTime.Now.AddDays(startDays).ToString("yyyy-MM-dd"), DateTime.Now.AddDays(endDays).ToString("yyyy-MM-dd"), key);

            Assert.Equal(inForce, UserCheck.IsAuthorized(1));
            // The dongle refuses, so the single-point mode never holds.
            Assert.False(UserCheck.IsValidDj());
        }

        [Fact]
        public void SavedLoginsRoundTripThroughTheirXmlFiles()
        {
            UserCheck.LoginUikeyName = "Rebar";
            UserCheck.SaveLoginData(new LoginData { UiKey = "Rebar", Account = "13800000000", PassWard = "", AutoLogin = false });
            UserCheck.SaveLoginData(new LoginData { UiKey = "Other", Account = "13900000000", PassWard = "p2", AutoLogin = false });
            UserCheck.SaveLoginData(new LoginData { UiKey = "Rebar", Account = "13700000000", PassWard = "p1", AutoLogin = true, ModifiedState = 2 });

            LoginData saved = UserCheck.GetLoginDataByUiKeyName("Rebar");
            Assert.Equal("13700000000", saved.Account);
            Assert.Equal("p1", saved.PassWard);
            Assert.True(saved.AutoLogin);
            Assert.Equal(2, saved.ModifiedState);
            Assert.Equal("13900000000", UserCheck.GetLoginDataByUiKeyName("Other").Account);
            Assert.True(UserCheck.GetAutoLogin());
            // A known user with a saved automatic login is sent to AutoLogin.
            Assert.Equal(2, UserCheck.IsValidUser(new UserInfo { CellPhone = "13700000000" }, 0));

            Assert.Null(UserCheck.GetLocalLoginData());
            UserCheck.SaveLocalLoginData(new LoginData { UiKey = "Rebar", Account = "13600000000", PlainPassWard = "plain" });
            Assert.Equal("13600000000", UserCheck.GetLocalLoginData().Account);
            Assert.Equal("plain", UserCheck.GetLocalLoginData().PlainPassWard);
        }
    }
}
