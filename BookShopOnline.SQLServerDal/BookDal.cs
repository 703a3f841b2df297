/*
 * Reads books from SQL Server through SQLHelper, using text commands with parameters. The queries
 * over a list of types share TypeListWhere, which reaches only the direct children of the type.
 * The paged query runs twice over the same filter: first a count that sets sumPage, then a
 * row_number window that picks out the page. Parameters builds a fresh array for each of those two
 * commands.
 */
using System.Data;
using System.Data.SqlClient;
using BookShopOnline.DBHelper;
using BookShopOnline.IDal;
using BookShopOnline.WebConfig;

namespace BookShopOnline.SQLServerDal
{
    public class BookDal : IBook
    {
        /// <summary>
        /// Matches the books of @BookTypeID and of its child types.
        /// </summary>
        private const string TypeListWhere = "([BookTypeID]=@BookTypeID or [BookTypeID] in (select [BookTypeID] from [BookType] where [ParentID]=@BookTypeID))";

        public DataSet SelectBookByBookTypeID(int bookTypeID)
        {
            string sql = "select * from [Book] where [BookTypeID]=@BookTypeID";
            return SQLHelper.ExecuteDataSet(Config.SQLServerConnStr, CommandType.Text, sql, new SqlParameter("@BookTypeID", bookTypeID));
        }

        public DataSet SelectBookByBookTypeIDList(int bookTypeID)
        {
            string sql = "select * from [Book] where " + TypeListWhere;
            return SQLHelper.ExecuteDataSet(Config.SQLServerConnStr, CommandType.Text, sql, new SqlParameter("@BookTypeID", bookTypeID));
        }

        public DataSet SelectBookByBookID(int bookID)
        {
            string sql = "select * from [Book] where [BookID]=@BookID";
            return SQLHelper.ExecuteDataSet(Config.SQLServerConnStr, CommandType.Text, sql, new SqlParameter("@BookID", bookID));
        }

        /// <summary>
        /// Page cur (from 1) of the books of the type and its child types whose name holds search,
        /// sorted by orderColumn, which the caller names from its own fixed list. sumPage comes
        /// back as the number of pages.
        /// </summary>
        public DataSet SelectBookByBookTypeIDListByPage(int bookTypeID, string search, string orderColumn, bool isAsc, int cur, int pageSize, ref int sumPage)
        {
            string where = " from [Book] where " + TypeListWhere + " and [BookName] like @Search";
            // count(*) comes back as an int, so the cast unboxes it directly. This command ignores
            // the @First and @Last parameters that it is also sent.
            int count = (int)SQLHelper.ExecuteScalar(Config.SQLServerConnStr, CommandType.Text, "select count(*)" + where, Parameters(bookTypeID, search, cur, pageSize));
            // Rounds up. For example, 21 books at 10 a page give (21 + 9) / 10 = 3 pages, and no
            // matching book gives 0.
            sumPage = (count + pageSize - 1) / pageSize;

            // orderColumn is placed in the SQL text inside brackets, because a column name can't
            // be sent as a parameter. The trailing BookID key breaks ties in the sort column, so
            // rows with equal values keep the same order from page to page.
            string sql = "select * from (select row_number() over (order by [" + orderColumn + "]" + (isAsc ? " asc" : " desc")
                + ",[BookID]) as [RowNumber],*" + where + ") as [Page] where [RowNumber] between @First and @Last order by [RowNumber]";
            // This call builds a new parameter array because an SqlParameter can belong to only
            // one command's collection. Passing the count command's array again would throw
            // ArgumentException.
            return SQLHelper.ExecuteDataSet(Config.SQLServerConnStr, CommandType.Text, sql, Parameters(bookTypeID, search, cur, pageSize));
        }

        private static SqlParameter[] Parameters(int bookTypeID, string search, int cur, int pageSize)
        {
            // Page 3 at 10 a page gives @First 21 and @Last 30. @Search wraps the keyword in %, so
            // the keyword can appear anywhere in the name.
            return new SqlParameter[] {
                new SqlParameter("@BookTypeID", bookTypeID),
                new SqlParameter("@Search", "%" + search + "%"),
                new SqlParameter("@First", (cur - 1) * pageSize + 1),
                new SqlParameter("@Last", cur * pageSize) };
        }
    }
}
