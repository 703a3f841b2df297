/*
 * Holds one favorites row as three plain properties over private fields, with no checks.
 * FavoritesDal.InsertFavorites writes only UserID and BookID, so a FavoritesID set here is not
 * stored by an insert.
 */
namespace BookShopOnline.Model
{
    /// <summary>
    /// A book that a user keeps in their favorites.
    /// </summary>
    public class Favorites
    {
        private int _FavoritesID;
        public int FavoritesID
        {
            get { return _FavoritesID; }
            set { _FavoritesID = value; }
        }
        private int _UserID;
        public int UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        private int _BookID;
        public int BookID
        {
            get { return _BookID; }
            set { _BookID = value; }
        }
    }
}
