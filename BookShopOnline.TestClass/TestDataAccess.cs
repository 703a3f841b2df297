/*
 * Confirms that each of the eleven DataAccess factory methods yields the SQL Server data-access
 * class for its table. Any Bll built on these factories therefore reaches that layer.
 */
using BookShopOnline.DalFactory;
using BookShopOnline.SQLServerDal;
using NUnit.Framework;
namespace BookShopOnline.TestClass
{
    [TestFixture]
    public class TestDataAccess
    {
        /// <summary>
        /// WebDal names BookShopOnline.SQLServerDal, so each object comes from that layer.
        /// </summary>
        [Test]
        public void TestCreate()
        {
            // IsInstanceOf also passes for a subclass, so these checks pin the layer rather than
            // the exact class.
            Assert.IsInstanceOf<SampleDal>(DataAccess.CreateSample());
            Assert.IsInstanceOf<BookTypeDal>(DataAccess.CreateBookType());
            Assert.IsInstanceOf<BookDal>(DataAccess.CreateBook());
            Assert.IsInstanceOf<ShoppingCartDal>(DataAccess.CreateShoppingCart());
            Assert.IsInstanceOf<OrdersDal>(DataAccess.CreateOrders());
            Assert.IsInstanceOf<OrderDetailDal>(DataAccess.CreateOrdeDetail());
            Assert.IsInstanceOf<PortTypeDal>(DataAccess.CreatePortType());
            Assert.IsInstanceOf<PayTypeDal>(DataAccess.CreatePayType());
            Assert.IsInstanceOf<UserDal>(DataAccess.CreateUser());
            Assert.IsInstanceOf<FavoritesDal>(DataAccess.CreateFavorites());
            Assert.IsInstanceOf<AdsImgDal>(DataAccess.CreateAdsImg());
        }
    }
}
