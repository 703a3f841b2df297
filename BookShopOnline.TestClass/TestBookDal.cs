/*
 * Tests BookDal's category and ID lookups directly against the database: a known category returns
 * rows, category 0 returns none, a parent category returns its books and a single book ID returns
 * exactly one row.
 */
using System.Data;
using BookShopOnline.SQLServerDal;
using NUnit.Framework;
namespace BookShopOnline.TestClass
{
    [TestFixture]
    public class TestBookDal
    {
        #region Bool SelectBook(int bookTypeID)测试
        /// <summary>
        /// 测试查询某个类别的商品
        /// </summary>
        [Test]
        public void TestSelectBookByBookTypeID1() 
        {
            BookDal bookDAL = new BookDal();
            DataSet ds = bookDAL.SelectBookByBookTypeID(9);
            Assert.IsTrue(ds.Tables[0].Rows.Count > 0);
        }

        [Test]
        public void TestSelectBookByBookTypeID2()
        {
            BookDal bookDAL = new BookDal();
            // 0 is expected to match no category, so the DataSet still has a table, but it has
            // zero rows.
            DataSet ds = bookDAL.SelectBookByBookTypeID(0);
            Assert.IsTrue(ds.Tables[0].Rows.Count == 0);
        }
        #endregion

        #region 测试查询某个类别及其子类的商品
        [Test]
        public void TestSelectBookByBookTypeIDList()
        {
            BookDal bookDAL = new BookDal();
            DataSet ds = bookDAL.SelectBookByBookTypeIDList(5);
            Assert.IsTrue(ds.Tables[0].Rows.Count >0);
        }
        #endregion

        #region 测试按照某个ID查询书本
        [Test]
        public void TestSelectBookByBookID()
        {
            BookDal bookDAL=new BookDal();
           DataSet ds=bookDAL.SelectBookByBookID(2);
          // Exactly one row, since a book ID names a single book.
          Assert.IsTrue(ds.Tables[0].Rows.Count==1);
        }
        #endregion
    }
}
