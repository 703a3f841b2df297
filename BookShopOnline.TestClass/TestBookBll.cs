/*
 * NUnit tests run BookBll's paged book queries against the live database and check both the
 * returned rows and the total page count. Each category test passes category "85", a page number,
 * a sort direction and a ref counter that starts at 0, so a positive value afterwards shows that
 * the query wrote the page total back. The search tests call SelectBookBySearchByPage with a
 * keyword, category, page and sort key. The later tests turn the first table's BookID column into
 * an int array with BookIDs, so the exact order and page split can be compared.
 */
using BookShopOnline.Bll;
using BookShopOnline.Model;
using NUnit.Framework;
using System.Data;
using System.Linq;
namespace BookShopOnline.TestClass
{
    [TestFixture]
    public class TestBookBll
    {

        #region 商品对应商品类别分页按销量排序
        /// <summary>
        /// 按销量排序
        /// </summary>
        [Test]
        public void TestSelectBookByBookTypeIDListByPageBySoldCount()
        {
            // Starts at 0, so sumPage > 0 below can only hold if the call wrote the page count
            // back through the ref.
            int sumPage = 0;
            BookBll bookBll=new BookBll();
            // The category ID is passed as a string here, with page 1 and ascending order; if the
            // DataSet has no table, Tables[0] throws instead of the assert failing.
            DataSet dataSet = bookBll.SelectBookByBookTypeIDListByPageBySoldCount("85", 1, true,ref sumPage);
            Assert.IsTrue(dataSet.Tables[0].Rows.Count>0&&sumPage>0);
        }
        #endregion

        #region 商品对应商品类别分页按照浏览量排序
        /// <summary>
        /// 按照浏览量排序
        /// </summary>
        [Test]
        public void TestSelectBookByBookTypeIDListByPageByVisitedCount()
        {
            int sumPage = 0;
            BookBll bookBll = new BookBll();
            DataSet dataSet = bookBll.SelectBookByBookTypeIDListByPageByVisitedCount("85", 1, true, ref sumPage);
            Assert.IsTrue(dataSet.Tables[0].Rows.Count > 0 && sumPage > 0);
        }
        #endregion

        #region 商品对应商品类别分页按照销售价排序
        /// <summary>
        /// 按照销售价排序
        /// </summary>
        [Test]
        public void TestSelectBookByBookTypeIDListByPageBySellPrice()
        {
            int sumPage = 0;
            BookBll bookBll = new BookBll();
            DataSet dataSet = bookBll.SelectBookByBookTypeIDListByPageBySellPrice("85", 1, true, ref sumPage);
            Assert.IsTrue(dataSet.Tables[0].Rows.Count > 0 && sumPage > 0);
        }
        #endregion
        #region 商品对应商品类别分页按照折扣排序
        /// <summary>
        /// 按照折扣排序
        /// </summary>
        [Test]
        public void TestSelectBookByBookTypeIDListByPageBySellOff()
        {
            int sumPage = 0;
            BookBll bookBll = new BookBll();
            DataSet dataSet = bookBll.SelectBookByBookTypeIDListByPageBySellOff("85", 1, true, ref sumPage);
            Assert.IsTrue(dataSet.Tables[0].Rows.Count > 0 && sumPage > 0);
        }
        #endregion

        #region 商品对应商品类别分页按照出版日期排序
        /// <summary>
        /// 按照出版日期排序
        /// </summary>
        [Test]
        public void TestSelectBookByBookTypeIDListByPageByDatePressed()
        {
            int sumPage = 0;
            BookBll bookBll = new BookBll();
            DataSet dataSet = bookBll.SelectBookByBookTypeIDListByPageByDatePressed("85", 1, true, ref sumPage);
            Assert.IsTrue(dataSet.Tables[0].Rows.Count > 0 && sumPage > 0);
        }
        #endregion
        #region 商品对应商品类别分页按照添加日期排序
        /// <summary>
        /// 按照添加日期排序
        /// </summary>
        [Test]
        public void TestSelectBookByBookTypeIDListByPageByDateAdded()
        {
            int sumPage = 0;
            BookBll bookBll = new BookBll();
            DataSet dataSet = bookBll.SelectBookByBookTypeIDListByPageByDateAdded("85", 1, true, ref sumPage);
            Assert.IsTrue(dataSet.Tables[0].Rows.Count > 0 && sumPage > 0);
        }
        #endregion
        #region 搜索查询分页排序
        [Test]
        public void TestSelectBookBySearchByPage()
        {
            string search="test";//搜索关键字
            string bookTypeID = "1"; //书本类别ID          
            int cur = 1;  			 //当前页面
            // The sort key is a string rather than an enum, and "3" is the same key the keyword
            // test below uses.
            string orderBy="3";
            bool isAsc =true;						//排序方式1是升序，0是降序
            int sumPage = 0;		//总页数
            DataSet dataSet=new BookBll().SelectBookBySearchByPage(search,bookTypeID,cur,orderBy,isAsc,ref sumPage);
            Assert.IsTrue(dataSet.Tables[0].Rows.Count>0);
            Assert.IsTrue(sumPage>0);
        }
        [Test]
        public void TestSelectBookBySearchByPage2()
        {
            // An empty keyword is still expected to return rows and pages, so an empty search does
            // not filter out everything in category 1.
            string search = "";//搜索关键字
            string bookTypeID = "1"; //书本类别ID          
            int cur = 1;  			 //当前页面
            string orderBy = "3";
            bool isAsc = true;						//排序方式1是升序，0是降序
            int sumPage = 0;		//总页数
            DataSet dataSet = new BookBll().SelectBookBySearchByPage(search, bookTypeID, cur, orderBy, isAsc, ref sumPage);
            Assert.IsTrue(dataSet.Tables[0].Rows.Count > 0);
            Assert.IsTrue(sumPage > 0);
        }
        [Test]
        public void TestSelectBookBySearchByPageKeyword()
        {
            int sumPage = 0;
            // Only books 1 (type 9) and 6 (type 85) under type 1 hold "test", by price ascending.
            DataSet dataSet = new BookBll().SelectBookBySearchByPage("test", "1", 1, "3", true, ref sumPage);
            // CollectionAssert.AreEqual compares element by element in order, so this fails if the
            // same books come back in a different order.
            CollectionAssert.AreEqual(new[] { 1, 6 }, BookIDs(dataSet));
        }
        #endregion

        #region 排序与页数
        [Test]
        public void TestSelectBookByPageOrder()
        {
            int sumPage = 0;
            // Type 85's books by sell price, highest first: 64, 55, 54, 36, then 31.5 on page 2.
            DataSet dataSet = new BookBll().SelectBookByBookTypeIDListByPageBySellPrice("85", 1, false, ref sumPage);
            // Only page 1 is checked, so this also shows that the page is cut at four rows.
            CollectionAssert.AreEqual(new[] { 5, 6, 2, 3 }, BookIDs(dataSet));
        }
        [Test]
        public void TestSelectBookByPageSumPage()
        {
            int sumPage = 0;
            // Type 85 holds five books and a page holds four (BookListPageSize), so page 2 has one.
            DataSet dataSet = new BookBll().SelectBookByBookTypeIDListByPageBySellPrice("85", 2, false, ref sumPage);
            // Five books at four per page round up to 2 pages (the ceiling of 5 / 4).
            Assert.AreEqual(2, sumPage);
            CollectionAssert.AreEqual(new[] { 4 }, BookIDs(dataSet));
        }

        /// <summary>
        /// Reads BookID from each row of the first table in row order; the (int) cast throws if a
        /// value is DBNull or not a boxed int.
        /// </summary>
        private static int[] BookIDs(DataSet dataSet)
        {
            return dataSet.Tables[0].Rows.Cast<DataRow>().Select(r => (int)r["BookID"]).ToArray();
        }
        #endregion
    }
}
