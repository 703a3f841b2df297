/*
 * Creates data-access objects for each repository interface by reflection, so the implementation
 * is chosen by configuration rather than referenced directly. Every factory method appends a fixed
 * class name to the configured string, loads the assembly with that same name, and casts a new
 * instance to the matching interface. The implementing assembly must therefore use its own name as
 * its namespace and give each class a public parameterless constructor.
 */
using System.Reflection;
using BookShopOnline.IDal;
using BookShopOnline.WebConfig;

namespace BookShopOnline.DalFactory
{
    /// <summary>
    /// Abstract Factory
    /// </summary>
    public class DataAccess
    {  
        /// <summary>
        /// Read once when the class is first used, so a later change to the setting does not affect
        /// this process.
        /// </summary>
        private static readonly string Path = Config.WebDal;

        public static ISample CreateSample()
        {
            string classPath = Path + ".SampleDal";
            // For a value of Dal, this loads assembly Dal and creates Dal.SampleDal. A missing
            // assembly throws, a missing type yields null, and a type that does not implement the
            // interface throws on the cast.
            return (ISample)Assembly.Load(Path).CreateInstance(classPath);
        }

        public static IBookType CreateBookType()
        {
            string classPath = Path + ".BookTypeDal";
            return (IBookType) Assembly.Load(Path).CreateInstance(classPath);
        }

        public static IBook CreateBook()
        {
            string classPath = Path + ".BookDal";
            return (IBook) Assembly.Load(Path).CreateInstance(classPath);
        }

        public static IShoppingCart CreateShoppingCart()
        {
            string classPath = Path + ".ShoppingCartDal";
            return (IShoppingCart) Assembly.Load(Path).CreateInstance(classPath);
        }

        public static IOrders CreateOrders()
        {
            string classPath = Path + ".OrdersDal";
            return (IOrders)Assembly.Load(Path).CreateInstance(classPath);
        }
        public static IOrderDetail CreateOrdeDetail()
        {
            string classPath = Path + ".OrderDetailDal";
            return (IOrderDetail)Assembly.Load(Path).CreateInstance(classPath);
        }

        public static IPortType CreatePortType()
        {
            string classPath = Path + ".PortTypeDal";
            return (IPortType) Assembly.Load(Path).CreateInstance(classPath);
        }
        public static IPayType CreatePayType()
        {
            string classPath = Path + ".PayTypeDal";
            return (IPayType) Assembly.Load(Path).CreateInstance(classPath);
        }

        public static IUser CreateUser()
        {
            string classPath = Path + ".UserDal";
            return (IUser) Assembly.Load(Path).CreateInstance(classPath);
        }
        public static IFavorites CreateFavorites()
        {
            string classPath = Path + ".FavoritesDal";
            return (IFavorites)Assembly.Load(Path).CreateInstance(classPath);
        }

        public static IAdsImg CreateAdsImg()
        {
            string classPath = Path + ".AdsImgDal";
            // Nothing is cached, so each call loads by name and returns a separate object.
            return (IAdsImg)Assembly.Load(Path).CreateInstance(classPath);
        }
    }
}
