namespace BookShopOnline.IDal
{
    public interface IFavorites
    {
    }
}
