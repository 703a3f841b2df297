/*
 * Exercises FavoritesBll insert, per-user lookup and delete against the shared database. Inserts
 * that are meant to succeed are cleaned up by deleting the row whose ID SelectMaxID returns, which
 * relies on that row being the one just added. The duplicate and lookup tests leave user 13's
 * favourite of book 10 in place.
 */
using NUnit.Framework;
using System.Data;
using BookShopOnline.Bll;
using BookShopOnline.Model;
namespace BookShopOnline.TestClass
{
    [TestFixture]
    public class TestFavoritesBll
    {
        #region 测试插入收藏夹
        [Test]
        public void TestInsertFavorites()
        {
            Favorites favorite = new Favorites();
            favorite.BookID = 10;
            favorite.UserID = 7;
            // User 7 must not already have book 10 as a favourite, otherwise this returns a
            // negative value like TestInsertFavorites2; the row is removed again for the next run.
            FavoritesBll favoritesBll = new FavoritesBll();
            int i=favoritesBll.InsertFavorites(favorite);
            Assert.IsTrue(i>0);
            favoritesBll.DeleteFavoritesByID(favoritesBll.SelectMaxID().ToString());
        }
        [Test]
        public void TestInsertFavorites2()
        {
            Favorites favorite = new Favorites();
            favorite.BookID = 10;
            favorite.UserID = 13;
            new FavoritesBll().InsertFavorites(favorite);
            // The first insert makes sure the pair exists, so this second call is always the
            // repeat, whether or not an earlier run left the row behind.
            int i = new FavoritesBll().InsertFavorites(favorite);
            // The same user and book a second time: a duplicate favourite gives a negative result.
            Assert.IsTrue(i <0);
        }
        #endregion

        #region 测试按照顾客查询收藏夹
        [Test]
        public void TestSelectFavoritesByUserID()
        {
            FavoritesBll favoriteBll = new FavoritesBll();
            Favorites favorite = new Favorites();
            favorite.BookID = 10;
            favorite.UserID = 13;
            // The insert's result is not checked: on a fresh database it adds the row, and
            // otherwise it gives the duplicate result. Either way, user 13 then has a favourite.
            favoriteBll.InsertFavorites(favorite);
            DataSet dataSet = favoriteBll.SelectFavoritesByUserID(13);
            Assert.IsTrue(dataSet.Tables[0].Rows.Count>0);
        }
        #endregion

        #region 测试删除收藏夹
        [Test]
        public void TestDeleteFavoritesByID()
        {
            FavoritesBll favoritsBll =new FavoritesBll();
            Favorites favorite = new Favorites();
            favorite.BookID = 9;
            favorite.UserID = 7;
            favoritsBll.InsertFavorites(favorite);
            int i=favoritsBll.DeleteFavoritesByID(favoritsBll.SelectMaxID().ToString());
            Assert.IsTrue(i>0);
        }
        #endregion
    }
}
