/*
 * Maintains the ShoppingCart table, where rows are grouped by CartGuid and each row holds one book
 * and its quantity. Adding a book merges it into that cart's existing row for the book. The list
 * update sets quantities one command at a time by CartID. The deletes remove one row or a whole
 * cart. Every call goes through SQLHelper on its own connection.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using BookShopOnline.DBHelper;
using BookShopOnline.IDal;
using BookShopOnline.Model;
using BookShopOnline.WebConfig;

namespace BookShopOnline.SQLServerDal
{
    public class ShoppingCartDal : IShoppingCart
    {
        /// <summary>
        /// A book that is already in the cart adds to its row's quantity; otherwise a row is added.
        /// Returns the rows changed.
        /// </summary>
        public int InsertShoppingCart(ShoppingCart shoppingCart)
        {
            // The update runs first and the not exists insert second, so the pair either adds to
            // an existing row or creates a new one. For example, adding 2 to a row holding 3
            // leaves 5, and a book not yet in the cart gets a new row of 2. ExecuteNonQuery
            // returns the rows changed by both statements together, which is 1 when the cart holds
            // at most one row for the book.
            string sql = "update [ShoppingCart] set [Quatity]=[Quatity]+@Quatity where [CartGuid]=@CartGuid and [BookID]=@BookID;"
                + "insert into [ShoppingCart]([CartGuid],[BookID],[Quatity]) select @CartGuid,@BookID,@Quatity "
                + "where not exists (select * from [ShoppingCart] where [CartGuid]=@CartGuid and [BookID]=@BookID)";
            return SQLHelper.ExecuteNonQuery(Config.SQLServerConnStr, CommandType.Text, sql,
                new SqlParameter("@CartGuid", shoppingCart.CartGuid),
                new SqlParameter("@BookID", shoppingCart.BookID),
                new SqlParameter("@Quatity", shoppingCart.Quatity));
        }

        public DataSet SelectShoppingCartByCartGuid(string cartGuid)
        {
            string sql = "select * from [ShoppingCart] where [CartGuid]=@CartGuid";
            return SQLHelper.ExecuteDataSet(Config.SQLServerConnStr, CommandType.Text, sql, new SqlParameter("@CartGuid", cartGuid));
        }

        /// <summary>
        /// Sets the quantity of each row by its CartID; returns the rows changed.
        /// </summary>
        public int UpdateShoppingCart(IList<ShoppingCart> shoppingCarts)
        {
            string sql = "update [ShoppingCart] set [Quatity]=@Quatity where [CartID]=@CartID";
            // The count is summed over the list. An empty list runs no command and returns 0, and
            // an item whose CartID matches no row adds 0.
            int result = 0;
            foreach (ShoppingCart shoppingCart in shoppingCarts)
            {
                // Each item runs as a separate command on a fresh connection, so items already
                // updated stay updated if a later one throws.
                result += SQLHelper.ExecuteNonQuery(Config.SQLServerConnStr, CommandType.Text, sql,
                    new SqlParameter("@Quatity", shoppingCart.Quatity), new SqlParameter("@CartID", shoppingCart.CartID));
            }
            return result;
        }

        public int DeleteShoppingCartByCartID(int cartID)
        {
            string sql = "delete from [ShoppingCart] where [CartID]=@CartID";
            // Returns 0 when no row has that CartID.
            return SQLHelper.ExecuteNonQuery(Config.SQLServerConnStr, CommandType.Text, sql, new SqlParameter("@CartID", cartID));
        }

        public int DeleteShoppingCartByCartGuid(string cartGuid)
        {
            // Removes every row of the cart in one statement and returns how many rows were
            // removed.
            string sql = "delete from [ShoppingCart] where [CartGuid]=@CartGuid";
            return SQLHelper.ExecuteNonQuery(Config.SQLServerConnStr, CommandType.Text, sql, new SqlParameter("@CartGuid", cartGuid));
        }
    }
}
