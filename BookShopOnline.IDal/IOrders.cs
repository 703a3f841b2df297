/*
 * Declares the order operations that OrdersBll calls: reading an order's total, setting its status
 * rows and tip, changing receiver details, and listing orders. OrdersDal implements them.
 */
using System.Data;
using BookShopOnline.Model;

namespace BookShopOnline.IDal
{
    public interface IOrders
    {
        decimal? SelectOrderTotal(int userID, string orderID);
        int UpdateOrderStatic(Order_OrderStatic orderStatic);
        int UpdateOrderTip(string orderID, int tipID);
        int UpdateOrders(Orders orders);
        DataSet SelectAllOrders();
        DataSet SelectOrdersByUserID(int userID);
        DataSet SelectOrderStaticByOrderID(string orderID);
    }
}
