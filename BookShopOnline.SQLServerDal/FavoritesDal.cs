/*
 * Reads and writes the Favorites table through SQLHelper, opening one connection per call. The
 * insert checks for the same user and book inside the same statement and reports 0 rows when it
 * skips, which FavoritesBll turns into -1. The delete takes the ID as a string and converts it
 * here before sending it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BookShopOnline.DBHelper;
using BookShopOnline.IDal;
using BookShopOnline.Model;
using BookShopOnline.WebConfig;

namespace BookShopOnline.SQLServerDal
{
    public class FavoritesDal : IFavorites
    {
        /// <summary>
        /// Adds the book to the user's favorites unless it is there already; returns the rows added.
        /// </summary>
        public int InsertFavorites(Favorites favorites)
        {
            // The not exists test makes a second add of the same book for the same user insert
            // nothing, so ExecuteNonQuery returns 0 instead of 1.
            string sql = "insert into [Favorites]([UserID],[BookID]) select @UserID,@BookID "
                + "where not exists (select * from [Favorites] where [UserID]=@UserID and [BookID]=@BookID)";
            return SQLHelper.ExecuteNonQuery(Config.SQLServerConnStr, CommandType.Text, sql,
                new SqlParameter("@UserID", favorites.UserID), new SqlParameter("@BookID", favorites.BookID));
        }

        public DataSet SelectFavoritesByUserID(int userID)
        {
            string sql = "select * from [Favorites] where [UserID]=@UserID";
            return SQLHelper.ExecuteDataSet(Config.SQLServerConnStr, CommandType.Text, sql, new SqlParameter("@UserID", userID));
        }

        public int DeleteFavoritesByID(string favoritesID)
        {
            string sql = "delete from [Favorites] where [FavoritesID]=@FavoritesID";
            // Text that isn't a number throws FormatException from Convert.ToInt32 before any SQL
            // runs. An ID that matches no row deletes nothing and returns 0.
            return SQLHelper.ExecuteNonQuery(Config.SQLServerConnStr, CommandType.Text, sql, new SqlParameter("@FavoritesID", Convert.ToInt32(favoritesID)));
        }

        /// <summary>
        /// The highest FavoritesID, or 0 when there are no favorites.
        /// </summary>
        public int SelectMaxID()
        {
            // max over an empty table gives null, which coalesce turns into 0. The int cast
            // therefore always receives an int, never DBNull.
            string sql = "select coalesce(max([FavoritesID]),0) from [Favorites]";
            return (int)SQLHelper.ExecuteScalar(Config.SQLServerConnStr, CommandType.Text, sql);
        }
    }
}
