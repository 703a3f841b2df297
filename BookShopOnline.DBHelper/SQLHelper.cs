using System.Data;
using System.Data.SqlClient;

namespace BookShopOnline.DBHelper
{
    /// <summary>
    /// Runs commands against SQL Server; each call opens its own connection from the given
    /// connection string.
    /// </summary>
    public static class SQLHelper
    {
        /// <summary>
        /// Returns the rows changed by the command.
        /// </summary>
        public static int ExecuteNonQuery(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                SqlCommand cmd = PrepareCommand(conn, cmdType, cmdText, cmdParms);
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when there is no row.
        /// </summary>
        public static object ExecuteScalar(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                SqlCommand cmd = PrepareCommand(conn, cmdType, cmdText, cmdParms);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Fills a DataSet with a table for each result set; a query that matches nothing gives an
        /// empty table.
        /// </summary>
        public static DataSet ExecuteDataSet(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                DataSet ds = new DataSet();
                new SqlDataAdapter(PrepareCommand(conn, cmdType, cmdText, cmdParms)).Fill(ds);
                return ds;
            }
        }

        /// <summary>
        /// The connection stays open while the reader is read and closes with the reader, so the
        /// caller must dispose of it.
        /// </summary>
        public static SqlDataReader ExecuteReader(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] cmdParms)
        {
            SqlConnection conn = new SqlConnection(connectionString);
            try
            {
                SqlCommand cmd = PrepareCommand(conn, cmdType, cmdText, cmdParms);
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                conn.Close();
                throw;
            }
        }

        /// <summary>
        /// Opens the connection and builds the command; a null parameter array adds none.
        /// </summary>
        private static SqlCommand PrepareCommand(SqlConnection conn, CommandType cmdType, string cmdText, SqlParameter[] cmdParms)
        {
            conn.Open();
            SqlCommand cmd = new SqlCommand(cmdText, conn);
            cmd.CommandType = cmdType;
            if (cmdParms != null)
            {
                cmd.Parameters.AddRange(cmdParms);
            }
            return cmd;
        }
    }
}
