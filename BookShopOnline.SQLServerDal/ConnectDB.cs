/*
 * Opens a new connection from Config.SQLServerConnStr and returns it open for the caller to close;
 * on failure it prints the error message and returns null.
 */
using System;
using System.Data.SqlClient;
using BookShopOnline.WebConfig;

namespace BookShopOnline.SQLServerDal
{
    public class ConnectDB
    {
        public SqlConnection GetConnection()
        {
            SqlConnection conn = new SqlConnection(Config.SQLServerConnStr);
            try
            {
                conn.Open();
                return conn;
            }
            catch (Exception e)
            {

                Console.Write(e.Message);
            }
            return null;
        }
    }
}
