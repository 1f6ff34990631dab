/*
 * Exercises client calls against a live local server: reachability checks, the login endpoint, SQL
 * queries through DataRequest, settings persistence and value conversion. All tests share the
 * static Environmental account, so they sit in one collection. The test that changes the password
 * calls SignIn again to restore it. Expected names, roles and permissions come from the server's
 * seed data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Core;
using Core.Proxy;
using Core.Utils;
using Main.Utils;
using Newtonsoft.Json;
using Xunit;

namespace WMS.Tests
{
    /// <summary>
    /// The parts of WMS.exe that the login runs through, against the stub server on 127.0.0.1:8122.
    /// </summary>
    [Collection("Environmental")] // the signed-in account is shared, so not side by side
    public class MainTests
    {
        // LoginWindow's role query, as it stands there.
        private static string RoleQuery(string name) => string.Format(@"select u.id, wmsys.wm_concat(r.name) role_name
                                                      from t_user u, t_user_role ur, t_role r
                                                     where u.id = ur.user_id(+)
                                                       and ur.role_id = r.id(+)
                                                       and u.name = '{0}'
                                                     group by u.id", name.Replace("'", "''"));

        /// <summary>
        /// Sets the shared credentials that DataRequest sends as headers whenever withUser is true.
        /// The server refuses queries that lack valid ones.
        /// </summary>
        internal static void SignIn()
        {
            Environmental.Account = "admin";
            Environmental.Password = "admin123";
        }

        [Fact]
        public void IsConnectedTellsALiveServerFromADeadOneAndCloses()
        {
            // Both overloads are checked: the URL form and the host/port form. Each is expected to
            // see the configured server as reachable and port 1 as not.
            Assert.True(NetWorkUtils.IsConnected(Constant.BaseUrl));
            Assert.False(NetWorkUtils.IsConnected("http://127.0.0.1:1/"));
            Assert.True(NetWorkUtils.IsConnected("127.0.0.1", 8122));
            Assert.False(NetWorkUtils.IsConnected("127.0.0.1", 1));

            // The check closes its connection: the far end finds the stream ended at once.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Assert.True(NetWorkUtils.IsConnected("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
            using (var far = listener.AcceptTcpClient())
            {
                // The socket reports readable and then Read returns zero bytes, which together
                // mean the other side has closed the connection. Being readable alone could also
                // mean data arrived.
                Assert.True(far.Client.Poll(0, SelectMode.SelectRead));
                Assert.Equal(0, far.GetStream().Read(new byte[1], 0, 1));
            }
            listener.Stop();
        }

        [Fact]
        public void LoginSucceedsOnlyWithTheRightPassword()
        {
            // withUser is true, but the login endpoint reads the account and password from the
            // JSON body, so the headers do not decide the outcome.
            var ok = DataRequest.Post<Dictionary<string, object>>("/user/login",
                JsonConvert.SerializeObject(new { account = "admin", password = "admin123" }), 300000, true);
            Assert.Equal("success", ok.Status);
            Assert.Equal("管理员", Converter.Convert<string>(ok.Data["name"]));
            // Permission is a comma-joined list, so the test splits it and looks for one code
            // instead of comparing the whole string.
            Assert.Contains("W_User", Converter.Convert<string>(ok.Data["permission"]).Split(','));

            var wrong = DataRequest.Post<Dictionary<string, object>>("/user/login",
                JsonConvert.SerializeObject(new { account = "admin", password = "wrong" }), 300000, true);
            Assert.NotEqual("success", wrong.Status);
        }

        [Fact]
        public void QueryDictionaryGivesTheRoleRowOrNull()
        {
            SignIn();
            // The server drops the (+) marks, so these joins act as inner joins. A user name with
            // no match, or a user with no roles, gives no rows and therefore null.
            var row = DataRequest.QueryDictionary(RoleQuery("管理员"), true);
            Assert.Equal("操作员,客服,系统管理员", Converter.Convert<string>(row["ROLE_NAME"]));
            Assert.Null(DataRequest.QueryDictionary(RoleQuery("访客"), true));
        }

        [Fact]
        public void QueryThrowsTheServerMessage()
        {
            SignIn();
            var error = Assert.Throws<Exception>(() => DataRequest.Query("select * from t_nothing", true));
            Assert.Contains("no such table", error.Message);

            // With a wrong password the server refuses the query before running it, and that
            // refusal also reaches the caller as an Exception.
            Environmental.Password = "wrong";
            Assert.Throws<Exception>(() => DataRequest.Query("select id from t_user", true));
            SignIn();
        }

        [Fact]
        public void SaveWritesWhatGetGave()
        {
            var setting = SerializeUtils.Get<LoginSettingModel>();
            setting.Account = "kefu";
            setting.IsAutoLogin = true;
            SerializeUtils.Save<LoginSettingModel>();

            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LoginSettingModel.json");
            var saved = JsonConvert.DeserializeObject<LoginSettingModel>(File.ReadAllText(path));
            // The file is deleted before the asserts, so a failing assert does not leave the
            // settings file behind.
            File.Delete(path);
            Assert.Equal("kefu", saved.Account);
            Assert.True(saved.IsAutoLogin);
            // Saving does not replace the cached object; Get still returns the very instance that
            // was edited.
            Assert.Same(setting, SerializeUtils.Get<LoginSettingModel>());
        }

        [Fact]
        public void ConvertTurnsNullIntoDefaultAndChangesTypes()
        {
            Assert.Null(Converter.Convert<string>(DBNull.Value));
            Assert.False(Converter.Convert<bool>(null));
            // "true" and 12L are not already of the target type, so they go through ChangeType,
            // which parses the string and narrows the long.
            Assert.True(Converter.Convert<bool>("true"));
            Assert.Equal(12, Converter.Convert<int>(12L));
            Assert.Equal("11", Converter.Convert<string>(11L));
        }
    }
}
