/*
 * NUnit tests drive OrdersBll's payment, order update, listing and status calls against database
 * rows that must already exist, mostly order "200882021301862736" owned by user 1. PayForOrders
 * returns a bool: a payment over the total succeeds, while null, empty, unknown and wrong-owner
 * IDs, a negative user, and zero, negative or short amounts must all give false. UpdateOrders
 * returns an int: positive on success, -1 for input refused outright, and 0 when the order ID is
 * unknown or belongs to another user. The status tests expect four status rows for an order and
 * read them back after UpdateOrderStaicAndTip changes them.
 */
using System.Collections.Generic;
using System.Linq;
using BookShopOnline.Bll;
using BookShopOnline.Model;
using NUnit.Framework;
using System.Data;
namespace BookShopOnline.TestClass
{
    [TestFixture]
    public class TestOrdersBll
    {
        #region 测试支付订单
        [Test]
        public void TestPayForOrders()
        {
            // 300 is more than the 148 the order comes to, so paying over the total is accepted.
            bool b =new OrdersBll().PayForOrders(1,"200882021301862736",300M);
            Assert.IsTrue(b);
            // The first status, paid, is reached.
            Assert.AreEqual(true, new OrdersBll().SelectOrderStaticByOrderID("200882021301862736").Tables[0].Rows[0]["YesOrNo"]);
        }
        [Test]
        public void TestPayForOrdersRefused()
        {
            // The order comes to 148 and is user 1's: less money, or another user, is refused.
            Assert.IsFalse(new OrdersBll().PayForOrders(1, "200882021301862736", 147.99M));
            // User 5 is not this order's owner, so even a full amount is refused.
            Assert.IsFalse(new OrdersBll().PayForOrders(5, "200882021301862736", 300M));
        }
        [Test]
        public void TestPayForOrders2()
        {
            // A null order ID must give false rather than an exception.
            bool b = new OrdersBll().PayForOrders(1, null, 50);
            Assert.IsFalse(b);
        }
        [Test]
        public void TestPayForOrders3()
        {
            bool b = new OrdersBll().PayForOrders(1, "", 50);
            Assert.IsFalse(b);
        }
        [Test]
        public void TestPayForOrders4()
        {
            // A well-formed but unknown order ID is refused in the same way as a missing one.
            bool b = new OrdersBll().PayForOrders(1, "23423423423", 50);
            Assert.IsFalse(b);
        }
        [Test]
        public void TestPayForOrders5()
        {
            // A zero or negative amount is refused for the user's own order.
            bool b = new OrdersBll().PayForOrders(1, "200882021301862736", 0);
            Assert.IsFalse(b);
        }
        [Test]
        public void TestPayForOrders6()
        {
            bool b = new OrdersBll().PayForOrders(1, "200882021301862736", -10);
            Assert.IsFalse(b);
        }
        [Test]
        public void TestPayForOrders7()
        {
            // A negative user ID is refused even for an order ID that exists.
            bool b = new OrdersBll().PayForOrders(-1, "200882021301862736", 50);
            Assert.IsFalse(b);
        }
        #endregion

        #region 测试修改订单
        [Test]
        public void TestUpdateOrders()
        {
            Orders orders = new Orders();
            orders.UserID = 1;
            orders.OrderID="200882021301862736";
            orders.ReceiverName = "张三2";
            orders.ReceiverPostalCode = "100002";
            orders.ReceiverPhone = "01000000000,13900000002";
            orders.ReceiverAddress = "示例省示例市示例区示例村202号";
            orders.PortTypeID = 2;
            orders.PayTypeID = 2;
            // Same user and order as the payment tests; any positive result passes.
            int i=new OrdersBll().UpdateOrders(orders);
            Assert.IsTrue(i>0);
        }

        [Test]
        public void TestUpdateOrders2()
        {
            Orders orders = new Orders();
            orders.UserID = 1;
            orders.OrderID =null;
            orders.ReceiverName = "张三2";
            orders.ReceiverPostalCode = "100002";
            orders.ReceiverPhone = "01000000000,13900000002";
            orders.ReceiverAddress = "示例省示例市示例区示例村202号";
            orders.PortTypeID = 2;
            orders.PayTypeID = 2;
            int i = new OrdersBll().UpdateOrders(orders);
            // -1 marks a null order ID as refused input, unlike the 0 returned for a well-formed
            // but unmatched ID in TestUpdateOrders6.
            Assert.IsTrue(i==-1);
        }


        [Test]
        public void TestUpdateOrders3()
        {
            Orders orders = new Orders();
            orders.UserID = 1;
            orders.OrderID = "";
            orders.ReceiverName = "张三2";
            orders.ReceiverPostalCode = "100002";
            orders.ReceiverPhone = "01000000000,13900000002";
            orders.ReceiverAddress = "示例省示例市示例区示例村202号";
            orders.PortTypeID = 2;
            orders.PayTypeID = 2;
            int i = new OrdersBll().UpdateOrders(orders);
            Assert.IsTrue(i == -1);
        }

        [Test]
        public void TestUpdateOrders4()
        {
            Orders orders = new Orders();
            orders.UserID = -1;
            orders.OrderID = "200882021301862736";
            orders.ReceiverName = "张三2";
            orders.ReceiverPostalCode = "100002";
            orders.ReceiverPhone = "01000000000,13900000002";
            orders.ReceiverAddress = "示例省示例市示例区示例村202号";
            orders.PortTypeID = 2;
            orders.PayTypeID = 2;
            int i = new OrdersBll().UpdateOrders(orders);
            Assert.IsTrue(i == -1);
        }
        [Test]
        public void TestUpdateOrders5()
        {
            Orders orders = new Orders();
            orders.UserID = 2;
            orders.OrderID = "200882021301862736";
            orders.ReceiverName = "张三2";
            orders.ReceiverPostalCode = "100002";
            orders.ReceiverPhone = "01000000000,13900000002";
            orders.ReceiverAddress = "示例省示例市示例区示例村202号";
            orders.PortTypeID = 2;
            orders.PayTypeID = 2;
            int i = new OrdersBll().UpdateOrders(orders);
            // User 2 is well-formed but is not the owner, so the result is 0 rather than -1.
            Assert.IsTrue(i == 0);
        }
        [Test]
        public void TestUpdateOrders6()
        {
            Orders orders = new Orders();
            orders.UserID = 1;
            // This ID is a prefix of the real order's ID, and the expected 0 shows that only a
            // whole-ID match counts.
            orders.OrderID = "200882021301";
            orders.ReceiverName = "张三2";
            orders.ReceiverPostalCode = "100002";
            orders.ReceiverPhone = "01000000000,13900000002";
            orders.ReceiverAddress = "示例省示例市示例区示例村202号";
            orders.PortTypeID = 2;
            orders.PayTypeID = 2;
            int i = new OrdersBll().UpdateOrders(orders);
            Assert.IsTrue(i == 0);

        }
        #endregion

        #region 测试查询所有订单
        [Test]
        public void TestSelectAllOrders()
        {
            DataSet dataSet=new OrdersBll().SelectAllOrders();
            Assert.IsTrue(dataSet.Tables[0].Rows.Count>0);
        }
        [Test]
        public void TestSelectOrderStaticByOrderID()
        {
            DataSet dataSet=new OrdersBll().SelectOrderStaticByOrderID("2008820213741718836");
            // This order is expected to carry four status rows, the same count as the StaticIDs
            // the update test below sends.
            Assert.IsTrue(dataSet.Tables[0].Rows.Count==4);
        }
        [Test]
        public void TestUpdateOrderStaicAndTip()
        {
            // The list holds one entry per status, StaticID 1 to 4, each with the flag to store
            // for this order.
            IList<Order_OrderStatic> orderStaicList = new List<Order_OrderStatic>();
            Order_OrderStatic orderStatic = new Order_OrderStatic();
            orderStatic.StaticID = 1;
            orderStatic.YesOrNo = true;
            orderStaicList.Add(orderStatic);

            Order_OrderStatic orderStatic2 = new Order_OrderStatic();
            orderStatic2.StaticID = 2;
            orderStatic2.YesOrNo = true;
            orderStaicList.Add(orderStatic2);

            Order_OrderStatic orderStatic3 = new Order_OrderStatic();
            orderStatic3.StaticID = 3;
            orderStatic3.YesOrNo = true;
            orderStaicList.Add(orderStatic3);

            Order_OrderStatic orderStatic4 = new Order_OrderStatic();
            orderStatic4.StaticID = 4;
            orderStatic4.YesOrNo = false;
            orderStaicList.Add(orderStatic4);

            // Statuses 1–3 are set and 4 is cleared on another order, whose TipID becomes 6.
            bool ok=new OrdersBll().UpdateOrderStaicAndTip("2008822122538984185", orderStaicList, 6);
            Assert.IsTrue(ok);
            // Reading the statuses back confirms that the flags were stored, not just that the
            // call returned true.
            DataTable statics = new OrdersBll().SelectOrderStaticByOrderID("2008822122538984185").Tables[0];
            // The comparison is in row order, so the rows must come back ordered by StaticID 1 to
            // 4; the (bool) cast throws on a DBNull flag.
            CollectionAssert.AreEqual(new[] { true, true, true, false }, statics.Rows.Cast<DataRow>().Select(r => (bool)r["YesOrNo"]));
            // Rows[0] of user 5's orders is taken to be the order just updated, so this must be
            // user 5's first returned order for the TipID check to hold.
            Assert.AreEqual(6, new OrdersBll().SelectOrdersByUserID(5).Tables[0].Rows[0]["TipID"]);

        }
        #endregion
        #region 测试按照用户查询订单
        /// <summary>
        /// 测试按照用户查询订单
        /// </summary>
        [Test]
        public void TestSelectOrdersByUserID()
        {
            // Relies on user 5 having at least one order in the database.
            DataSet dataSet = new OrdersBll().SelectOrdersByUserID(5);
            Assert.IsTrue(dataSet.Tables[0].Rows.Count>0);
        }
        #endregion 
    }
}
