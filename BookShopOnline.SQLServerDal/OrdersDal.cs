/*
 * Reads and writes orders, their detail lines and their status rows in SQL Server, each command on
 * its own connection through SQLHelper. InsertOrders writes the order and one unreached status row
 * per OrderStatic in a single batch, then sends each cart line as a separate command.
 * SelectOrderTotal prices a user's order at current book prices. OrdersBll.PayForOrders compares
 * that total with the money paid before it sets the paid status through UpdateOrderStatic.
 * Parameters builds the set of parameters that the insert and UpdateOrders share.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using BookShopOnline.DBHelper;
using BookShopOnline.IDal;
using BookShopOnline.Model;
using BookShopOnline.WebConfig;

namespace BookShopOnline.SQLServerDal
{
    public class OrdersDal : IOrders
    {
        /// <summary>
        /// Writes the order under a new order ID, one OrderDetail row for each row of the cart and
        /// one status row, not reached, for each OrderStatic; returns the order ID.
        /// </summary>
        public string InsertOrders(Orders orders, DataSet cart)
        {
            // The ID is the current local time with five fractional digits of the second, so it is
            // always 19 digits long.
            orders.OrderID = DateTime.Now.ToString("yyyyMMddHHmmssfffff");
            orders.OrderDate = DateTime.Now;
            // The second statement copies every StaticID in OrderStatic into Order_OrderStatic
            // with YesOrNo 0. This gives later UpdateOrderStatic calls a row to set for each
            // status. Both inserts run as one batch on one connection.
            string sql = "insert into [Orders]([OrderID],[UserID],[StaticID],[OrderDate],[TipID],[PayTypeID],[PortTypeID],[ReceiverName],[ReceiverAddress],[ReceiverPhone],[ReceiverPostalCode]) "
                + "values(@OrderID,@UserID,@StaticID,@OrderDate,@TipID,@PayTypeID,@PortTypeID,@ReceiverName,@ReceiverAddress,@ReceiverPhone,@ReceiverPostalCode);"
                + "insert into [Order_OrderStatic]([OrderID],[StaticID],[YesOrNo]) select @OrderID,[StaticID],0 from [OrderStatic]";
            // Parameters has no @OrderDate, which only this insert needs. The array is copied into
            // a list so the date can be added.
            List<SqlParameter> parameters = new List<SqlParameter>(Parameters(orders));
            parameters.Add(new SqlParameter("@OrderDate", orders.OrderDate));
            SQLHelper.ExecuteNonQuery(Config.SQLServerConnStr, CommandType.Text, sql, parameters.ToArray());
            // Only the first table of the cart is read, and from it only the BookID and Quatity
            // columns. A row missing either column throws ArgumentException.
            foreach (DataRow row in cart.Tables[0].Rows)
            {
                // Each line gets new SqlParameter objects, because a parameter already used by one
                // command can't be added to another.
                SQLHelper.ExecuteNonQuery(Config.SQLServerConnStr, CommandType.Text,
                    "insert into [OrderDetail]([OrderID],[BookID],[Quatity]) values(@OrderID,@BookID,@Quatity)",
                    new SqlParameter("@OrderID", orders.OrderID), new SqlParameter("@BookID", row["BookID"]), new SqlParameter("@Quatity", row["Quatity"]));
            }
            return orders.OrderID;
        }

        public DataSet SelectOrdersByOrderID(string orderID)
        {
            string sql = "select * from [Orders] where [OrderID]=@OrderID";
            return SQLHelper.ExecuteDataSet(Config.SQLServerConnStr, CommandType.Text, sql, new SqlParameter("@OrderID", orderID));
        }

        /// <summary>
        /// The order's lines' quantities times the books' sell prices, or null when the user has no
        /// order of that ID.
        /// </summary>
        public decimal? SelectOrderTotal(int userID, string orderID)
        {
            // The inner joins drop the order when it has no detail lines or belongs to another
            // user. sum over no rows still returns a single row holding null, so both cases come
            // back as DBNull. For example, 2 copies at 30.00 plus 1 at 15.50 give 75.50.
            string sql = "select sum([OrderDetail].[Quatity]*[Book].[SellPrice]) from [Orders] "
                + "join [OrderDetail] on [OrderDetail].[OrderID]=[Orders].[OrderID] join [Book] on [Book].[BookID]=[OrderDetail].[BookID] "
                + "where [Orders].[OrderID]=@OrderID and [Orders].[UserID]=@UserID";
            object total = SQLHelper.ExecuteScalar(Config.SQLServerConnStr, CommandType.Text, sql,
                new SqlParameter("@OrderID", orderID), new SqlParameter("@UserID", userID));
            // DBNull becomes null, which OrdersBll.PayForOrders reads as no such order for this
            // user.
            return total == DBNull.Value ? (decimal?)null : Convert.ToDecimal(total);
        }

        public int UpdateOrderStatic(Order_OrderStatic orderStatic)
        {
            // Only changes an existing status row. An order and status pair with no row updates
            // nothing and returns 0.
            string sql = "update [Order_OrderStatic] set [YesOrNo]=@YesOrNo where [OrderID]=@OrderID and [StaticID]=@StaticID";
            return SQLHelper.ExecuteNonQuery(Config.SQLServerConnStr, CommandType.Text, sql, new SqlParameter("@YesOrNo", orderStatic.YesOrNo),
                new SqlParameter("@OrderID", orderStatic.OrderID), new SqlParameter("@StaticID", orderStatic.StaticID));
        }

        public int UpdateOrderTip(string orderID, int tipID)
        {
            // Matches on the order ID alone. It returns 0 when no order has that ID, which
            // OrdersBll.UpdateOrderStaicAndTip reports as false.
            string sql = "update [Orders] set [TipID]=@TipID where [OrderID]=@OrderID";
            return SQLHelper.ExecuteNonQuery(Config.SQLServerConnStr, CommandType.Text, sql, new SqlParameter("@TipID", tipID), new SqlParameter("@OrderID", orderID));
        }

        /// <summary>
        /// Changes the receiver, port type and pay type of the user's order; returns the rows changed.
        /// </summary>
        public int UpdateOrders(Orders orders)
        {
            // The UserID test means an order belonging to another user changes nothing and returns
            // 0. StaticID, TipID and OrderDate are left as they are.
            string sql = "update [Orders] set [ReceiverName]=@ReceiverName,[ReceiverAddress]=@ReceiverAddress,[ReceiverPhone]=@ReceiverPhone,"
                + "[ReceiverPostalCode]=@ReceiverPostalCode,[PortTypeID]=@PortTypeID,[PayTypeID]=@PayTypeID where [OrderID]=@OrderID and [UserID]=@UserID";
            // All ten shared parameters are sent, though the statement uses only eight. SQL Server
            // ignores the ones the text does not reference.
            return SQLHelper.ExecuteNonQuery(Config.SQLServerConnStr, CommandType.Text, sql, Parameters(orders));
        }

        public DataSet SelectAllOrders()
        {
            // Newest orders first.
            string sql = "select * from [Orders] order by [OrderDate] desc";
            return SQLHelper.ExecuteDataSet(Config.SQLServerConnStr, CommandType.Text, sql);
        }

        public DataSet SelectOrdersByUserID(int userID)
        {
            string sql = "select * from [Orders] where [UserID]=@UserID order by [OrderDate] desc";
            return SQLHelper.ExecuteDataSet(Config.SQLServerConnStr, CommandType.Text, sql, new SqlParameter("@UserID", userID));
        }

        /// <summary>
        /// The order's status rows with their names, in the statuses' order.
        /// </summary>
        public DataSet SelectOrderStaticByOrderID(string orderID)
        {
            // The inner join leaves out any status row whose StaticID has no OrderStatic.
            // OrderStatic.OrderBy, not StaticID, sets the order of the rows.
            string sql = "select [Order_OrderStatic].*,[OrderStatic].[StaticName] from [Order_OrderStatic] "
                + "join [OrderStatic] on [OrderStatic].[StaticID]=[Order_OrderStatic].[StaticID] where [OrderID]=@OrderID order by [OrderStatic].[OrderBy]";
            return SQLHelper.ExecuteDataSet(Config.SQLServerConnStr, CommandType.Text, sql, new SqlParameter("@OrderID", orderID));
        }

        private static SqlParameter[] Parameters(Orders orders)
        {
            // The string properties must not be null. SqlClient does not send a parameter whose
            // value is null rather than DBNull.Value, so the command fails as missing that
            // parameter.
            return new SqlParameter[] {
                new SqlParameter("@OrderID", orders.OrderID),
                new SqlParameter("@UserID", orders.UserID),
                new SqlParameter("@StaticID", orders.StaticID),
                new SqlParameter("@TipID", orders.TipID),
                new SqlParameter("@PayTypeID", orders.PayTypeID),
                new SqlParameter("@PortTypeID", orders.PortTypeID),
                new SqlParameter("@ReceiverName", orders.ReceiverName),
                new SqlParameter("@ReceiverAddress", orders.ReceiverAddress),
                new SqlParameter("@ReceiverPhone", orders.ReceiverPhone),
                new SqlParameter("@ReceiverPostalCode", orders.ReceiverPostalCode) };
        }
    }
}
