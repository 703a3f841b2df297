namespace BookShopOnline.IDal
{
    public interface IBook
    {
    }
}
