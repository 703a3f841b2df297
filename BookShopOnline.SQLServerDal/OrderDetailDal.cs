/*
 * Reads the OrderDetail rows of one order through SQLHelper, sending the order ID as a parameter.
 * An unknown ID gives an empty table.
 */
using System.Data;
using System.Data.SqlClient;
using BookShopOnline.DBHelper;
using BookShopOnline.IDal;
using BookShopOnline.WebConfig;

namespace BookShopOnline.SQLServerDal
{
    public class OrderDetailDal : IOrderDetail
    {
        public DataSet SelectOrderDetailByOrderID(string orderID)
        {
            string sql = "select * from [OrderDetail] where [OrderID]=@OrderID";
            return SQLHelper.ExecuteDataSet(Config.SQLServerConnStr, CommandType.Text, sql, new SqlParameter("@OrderID", orderID));
        }
    }
}
