namespace BookShopOnline.IDal
{
    public interface IUser
    {
    }
}
