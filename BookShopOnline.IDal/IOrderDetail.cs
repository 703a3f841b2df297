/*
 * Declares IOrderDetail, an interface with no members that OrderDetailDal implements.
 */
namespace BookShopOnline.IDal
{
    public interface IOrderDetail
    {
    }
}
