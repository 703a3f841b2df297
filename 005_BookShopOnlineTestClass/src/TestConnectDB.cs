using System.Data.SqlClient;
using NUnit.Framework;
namespace BookShopOnline.TestClass
{
    /// <summary>
    /// This fixture has no tests, so NUnit reports nothing for it.
    /// </summary>
    [TestFixture]
    public class TestConnectDB
    {
    }
}
