/*
 * Declares the favorites operations that FavoritesBll calls and FavoritesDal implements with SQL
 * Server commands.
 */
using System.Data;
using BookShopOnline.Model;

namespace BookShopOnline.IDal
{
    public interface IFavorites
    {
        int InsertFavorites(Favorites favorites);
        DataSet SelectFavoritesByUserID(int userID);
        int DeleteFavoritesByID(string favoritesID);
        int SelectMaxID();
    }
}
