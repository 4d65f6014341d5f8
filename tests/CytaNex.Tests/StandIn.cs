using System;
using ValteZo.Common;
using ValteZo.Http;
using ValteZo.Utils;
using ValteZo.Vo;
using Xunit;

// WinForms tests on several threads lock up under Mono: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CytaNex.Tests
{
    /// <summary>
    /// Starts the stand-in back end (stubs/server) in this process on the tests' BaseUrl (App.config),
    /// once per test run: Api's addresses are read once. Test classes join with [Collection("StandIn")].
    /// </summary>
    public class StandInFixture
    {
        static readonly Lazy<StandIn.Server> server = new Lazy<StandIn.Server>(() => StandIn.Server.Start(Api.BaseUrl, null));

        public StandInFixture()
        {
            _ = server.Value;
        }

        /// <summary>Puts the stand-in's records back as seeded.</summary>
        public void Reset()
        {
            lock (server.Value.Store) server.Value.Store.Reload();
        }

        /// <summary>The stand-in's records of a table; a test's changes last until the next Reset.</summary>
        public System.Collections.Generic.List<Newtonsoft.Json.Linq.JObject> Records(string table)
        {
            return server.Value.Store.T(table);
        }

        /// <summary>Signs in through the program's sign-in (auth/login, then System/SystemInfo) and keeps the user in SysGlobal.User.</summary>
        public UserInfo SignIn(string userName = "admin", string password = "admin")
        {
            SysGlobal.User = null;
            string message = CytaNex.system.frmLogin.login(userName, password, "001");
            if (message != null) throw new InvalidOperationException(message);
            return SysGlobal.User;
        }
    }

    [CollectionDefinition("StandIn")]
    public class StandInCollection : ICollectionFixture<StandInFixture>
    {
    }
}
