namespace BookShopOnline.IDal
{
    public interface IOrders
    {
    }
}
