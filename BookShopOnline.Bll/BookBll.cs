/*
 * Returns one page of the books of a type and of its child types, sorted by one of six columns,
 * with an optional filter on a keyword in the book name. Each method named after a sort passes an
 * empty keyword and a fixed order code to SelectBookBySearchByPage. That method turns the code
 * into a column name through OrderColumns and hands it, with Config.BookListPageSize, to the IBook
 * from DataAccess. The number of pages comes back through the ref parameter sumPage.
 */
using System;
using System.Data;
using BookShopOnline.DalFactory;
using BookShopOnline.IDal;
using BookShopOnline.WebConfig;

namespace BookShopOnline.Bll
{
    /// <summary>
    /// Pages of the books of a type and its child types, Config.BookListPageSize books a page.
    /// </summary>
    public class BookBll
    {
        /// <summary>
        /// Made once by the static initializer and shared by every BookBll instance.
        /// </summary>
        private static readonly IBook Dal = DataAccess.CreateBook();

        /// <summary>
        /// The sorts that the order codes "1" to "6" of SelectBookBySearchByPage name.
        /// </summary>
        private static readonly string[] OrderColumns = { "SoldCount", "VisitedCount", "SellPrice", "SellOff", "DatePressed", "DateAdded" };

        /// <summary>
        /// These six methods differ only in the order code they pass. The empty keyword becomes the
        /// pattern "%%" in the data layer, which matches every name. "1" here selects SoldCount.
        /// </summary>
        public DataSet SelectBookByBookTypeIDListByPageBySoldCount(string bookTypeID, int cur, bool isAsc, ref int sumPage)
        {
            return SelectBookBySearchByPage("", bookTypeID, cur, "1", isAsc, ref sumPage);
        }

        public DataSet SelectBookByBookTypeIDListByPageByVisitedCount(string bookTypeID, int cur, bool isAsc, ref int sumPage)
        {
            return SelectBookBySearchByPage("", bookTypeID, cur, "2", isAsc, ref sumPage);
        }

        public DataSet SelectBookByBookTypeIDListByPageBySellPrice(string bookTypeID, int cur, bool isAsc, ref int sumPage)
        {
            return SelectBookBySearchByPage("", bookTypeID, cur, "3", isAsc, ref sumPage);
        }

        public DataSet SelectBookByBookTypeIDListByPageBySellOff(string bookTypeID, int cur, bool isAsc, ref int sumPage)
        {
            return SelectBookBySearchByPage("", bookTypeID, cur, "4", isAsc, ref sumPage);
        }

        public DataSet SelectBookByBookTypeIDListByPageByDatePressed(string bookTypeID, int cur, bool isAsc, ref int sumPage)
        {
            return SelectBookBySearchByPage("", bookTypeID, cur, "5", isAsc, ref sumPage);
        }

        public DataSet SelectBookByBookTypeIDListByPageByDateAdded(string bookTypeID, int cur, bool isAsc, ref int sumPage)
        {
            // "6" selects DateAdded, the last entry of OrderColumns.
            return SelectBookBySearchByPage("", bookTypeID, cur, "6", isAsc, ref sumPage);
        }

        /// <summary>
        /// The books whose name holds the keyword; an empty keyword matches them all.
        /// </summary>
        public DataSet SelectBookBySearchByPage(string search, string bookTypeID, int cur, string orderBy, bool isAsc, ref int sumPage)
        {
            // Order code "3" reads OrderColumns[2], SellPrice. A code outside "1" to "6" throws
            // IndexOutOfRangeException. Text that isn't a number, whether order code or
            // bookTypeID, throws FormatException from Convert.ToInt32 before any query runs.
            return Dal.SelectBookByBookTypeIDListByPage(Convert.ToInt32(bookTypeID), search, OrderColumns[Convert.ToInt32(orderBy) - 1], isAsc, cur, Config.BookListPageSize, ref sumPage);
        }
    }
}
