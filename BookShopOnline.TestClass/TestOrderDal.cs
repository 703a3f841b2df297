using BookShopOnline.Model;
using BookShopOnline.SQLServerDal;
using NUnit.Framework;
using System.Data;
namespace BookShopOnline.TestClass
{
    [TestFixture]
    public class TestOrderDal
    {
        [Test]
        public void TestInsertOrders()
        {
            // The test rows hold two books under this cart GUID. The resulting DataSet is passed
            // straight to InsertOrders.
            Orders orders = new Orders();
            orders.TipID = 1;
            orders.PayTypeID = 1;
            orders.PortTypeID = 1;
            orders.ReceiverAddress = "示例省示例市示例区示例村205号";
            orders.ReceiverName = "张三";
            orders.ReceiverPhone = "01000000000,13900000001";
            orders.ReceiverPostalCode = "100000";
            orders.UserID = 1;
            string cartGuid = "sadfsdfs9-23423-23423";

            ShoppingCartDal cartDal = new ShoppingCartDal();
            DataSet cartSet = cartDal.SelectShoppingCartByCartGuid(cartGuid);

            OrdersDal ordersDal = new OrdersDal();
            // The order has a line for each cart row and a status row for each OrderStatic.
            string orderID=ordersDal.InsertOrders(orders,cartSet);
            Assert.IsNotNull(orderID);
            Assert.AreEqual(cartSet.Tables[0].Rows.Count, new OrderDetailDal().SelectOrderDetailByOrderID(orderID).Tables[0].Rows.Count);
            Assert.AreEqual(4, ordersDal.SelectOrderStaticByOrderID(orderID).Tables[0].Rows.Count);
        }
        [Test]
        public void TestSelectOrdersByOrderID()
        {
            OrdersDal ordersDal = new OrdersDal();
            // This needs a live order row with exactly this ID. It fails if that order is deleted
            // or duplicated.
            DataSet dataSet=ordersDal.SelectOrdersByOrderID("200882022556109636");
            Assert.IsTrue(dataSet.Tables[0].Rows.Count==1);
        }
    }
}
