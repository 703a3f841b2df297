/*
 * Checks that OrderDetailDal returns at least one detail row for an existing order, the same order
 * ID that TestOrdersBll pays and updates.
 */
using System.Data;
using NUnit.Framework;
using BookShopOnline.SQLServerDal;
namespace BookShopOnline.TestClass
{
    [TestFixture]
    public class TestOrderDetailDal
    {
        [Test]
        public void TestSelectOrderDetailByOrderID()
        {
          OrderDetailDal orderDetail=new OrderDetailDal();
          DataSet dataSet=orderDetail.SelectOrderDetailByOrderID("200882021301862736");
          Assert.IsTrue(dataSet.Tables[0].Rows.Count>0);
        }
    }
}
