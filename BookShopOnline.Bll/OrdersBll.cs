using System.Collections.Generic;
using System.Data;
using BookShopOnline.DalFactory;
using BookShopOnline.IDal;
using BookShopOnline.Model;

namespace BookShopOnline.Bll
{
    public class OrdersBll
    {
        private static readonly IOrders Dal = DataAccess.CreateOrders();

        /// <summary>
        /// The OrderStatic that marks an order paid.
        /// </summary>
        private const int PaidStaticID = 1;

        /// <summary>
        /// Marks the user's order paid when the money covers its total. Returns false for a null or
        /// empty order ID, a negative user ID, no money, an order that isn't the user's, or money
        /// below the order's total.
        /// </summary>
        public bool PayForOrders(int userID, string orderID, decimal money)
        {
            if (string.IsNullOrEmpty(orderID) || userID < 0 || money <= 0)
            {
                return false;
            }
            decimal? total = Dal.SelectOrderTotal(userID, orderID);
            if (total == null || money < total)
            {
                return false;
            }
            Order_OrderStatic paid = new Order_OrderStatic();
            paid.OrderID = orderID;
            paid.StaticID = PaidStaticID;
            paid.YesOrNo = true;
            Dal.UpdateOrderStatic(paid);
            return true;
        }

        /// <summary>
        /// Returns -1 for a null or empty OrderID or a negative UserID, otherwise the rows changed:
        /// 0 when the user has no order of that ID.
        /// </summary>
        public int UpdateOrders(Orders orders)
        {
            if (string.IsNullOrEmpty(orders.OrderID) || orders.UserID < 0)
            {
                return -1;
            }
            return Dal.UpdateOrders(orders);
        }

        public DataSet SelectAllOrders()
        {
            return Dal.SelectAllOrders();
        }

        public DataSet SelectOrdersByUserID(int userID)
        {
            return Dal.SelectOrdersByUserID(userID);
        }

        public DataSet SelectOrderStaticByOrderID(string orderID)
        {
            return Dal.SelectOrderStaticByOrderID(orderID);
        }

        /// <summary>
        /// Sets each listed status of the order and the order's TipID; true when the order was found.
        /// </summary>
        public bool UpdateOrderStaicAndTip(string orderID, IList<Order_OrderStatic> orderStaticList, int tipID)
        {
            foreach (Order_OrderStatic orderStatic in orderStaticList)
            {
                orderStatic.OrderID = orderID;
                Dal.UpdateOrderStatic(orderStatic);
            }
            return Dal.UpdateOrderTip(orderID, tipID) > 0;
        }
    }
}
