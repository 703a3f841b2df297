/*
 * Checks that ConnectDB.GetConnection returns an open connection under the normal settings, and
 * null when the configured server cannot be reached. The failing case runs in a separate
 * application domain that uses a rewritten copy of the config file.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using BookShopOnline.SQLServerDal;
using NUnit.Framework;
namespace BookShopOnline.TestClass
{
    [TestFixture]
    public class TestConnectDB
    {
        [Test]
        public void TestGetConnection()
        {
            using (SqlConnection conn = new ConnectDB().GetConnection())
            {
                Assert.IsTrue(conn.State == ConnectionState.Open);
            }
        }

        /// <summary>
        /// Config is read once a process, so the missing server is named in the settings of a
        /// second application domain.
        /// </summary>
        [Test]
        public void TestGetConnectionWithoutServer()
        {
            string config = Path.GetTempFileName();
            // Copies the current config but changes the port after the server name and adds a
            // two-second connect timeout, so the failed attempt ends quickly.
            File.WriteAllText(config, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)
                .Replace(",51433;", ",1;Connect Timeout=2;"));
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
            setup.ConfigurationFile = config;
            AppDomain domain = AppDomain.CreateDomain("NoServer", null, setup);
            // The callback runs inside the new domain, so its bool result comes back through
            // SetData and GetData.
            domain.DoCallBack(GetConnectionInDomain);
            Assert.IsTrue((bool)domain.GetData("IsNull"));
            AppDomain.Unload(domain);
            File.Delete(config);
        }

        private static void GetConnectionInDomain()
        {
            AppDomain.CurrentDomain.SetData("IsNull", new ConnectDB().GetConnection() == null);
        }
    }
}
