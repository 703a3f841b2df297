/*
 * Passes favorites requests straight to the IFavorites from DataAccess and changes only the result
 * of an insert.
 */
using System.Data;
using BookShopOnline.DalFactory;
using BookShopOnline.IDal;
using BookShopOnline.Model;

namespace BookShopOnline.Bll
{
    public class FavoritesBll
    {
        private static readonly IFavorites Dal = DataAccess.CreateFavorites();

        /// <summary>
        /// Returns the rows added, or -1 when the user already has that book.
        /// </summary>
        public int InsertFavorites(Favorites favorites)
        {
            int result = Dal.InsertFavorites(favorites);
            // The data layer inserts nothing for a book the user already has and returns 0, which
            // becomes -1 here. A real insert returns 1, which passes through unchanged.
            return result == 0 ? -1 : result;
        }

        public DataSet SelectFavoritesByUserID(int userID)
        {
            return Dal.SelectFavoritesByUserID(userID);
        }

        public int DeleteFavoritesByID(string favoritesID)
        {
            return Dal.DeleteFavoritesByID(favoritesID);
        }

        public int SelectMaxID()
        {
            return Dal.SelectMaxID();
        }
    }
}
