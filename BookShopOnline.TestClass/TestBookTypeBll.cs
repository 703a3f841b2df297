/*
 * Tests the book-category business layer against seeded data. Categories 1 and 5 are the roots,
 * and category 1 has children 9 and 85. A category under 5 can be inserted, renamed and deleted in
 * one round trip.
 */
using System.Collections.Generic;
using System.Linq;
using BookShopOnline.Bll;
using BookShopOnline.Model;
using NUnit.Framework;
namespace BookShopOnline.TestClass
{
    [TestFixture]
    public class TestBookTypeBll
    {
        [Test]
        public void TestSelectRootBookType()
        {
            IList<BookType> roots = new BookTypeBll().SelectRootBookType();
            // AreEqual compares in order, so SelectRootBookType must return 1 before 5, not merely
            // both.
            CollectionAssert.AreEqual(new[] { 1, 5 }, roots.Select(t => t.BookTypeID));
            Assert.IsTrue(roots.All(t => t.ParentID == 0));
        }

        [Test]
        public void TestSelectSubBooType()
        {
            IList<BookType> children = new BookTypeBll().SelectSubBooType(1);
            CollectionAssert.AreEqual(new[] { 9, 85 }, children.Select(t => t.BookTypeID));
            Assert.AreEqual("程序设计", children[0].BookTypeName);
        }

        [Test]
        public void TestInsertUpdateDeleteBookType()
        {
            BookTypeBll bookTypeBll = new BookTypeBll();
            BookType bookType = new BookType();
            bookType.BookTypeName = "诗歌";
            bookType.ParentID = 5;
            bookType.OrderBy = 9;
            bookTypeBll.InsertBookType(bookType);
            // InsertBookType gives back no ID, so the new row is found by its name under parent 5.
            // Single throws if an earlier run left a row with this name.
            bookType = bookTypeBll.SelectSubBooType(5).Single(t => t.BookTypeName == "诗歌");

            bookType.BookTypeName = "散文";
            Assert.AreEqual(1, bookTypeBll.UpdateBookType(bookType));
            Assert.AreEqual("散文", bookTypeBll.SelectSubBooType(5).Single(t => t.BookTypeID == bookType.BookTypeID).BookTypeName);

            Assert.AreEqual(1, bookTypeBll.DeleteBookType(bookType.BookTypeID));
            // A second delete of the same ID must affect 0 rows, which shows the first one removed
            // it.
            Assert.AreEqual(0, bookTypeBll.DeleteBookType(bookType.BookTypeID));
        }
    }
}
