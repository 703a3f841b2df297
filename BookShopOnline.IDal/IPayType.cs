/*
 * Declares IPayType, an interface with no members that PayTypeDal implements.
 */
namespace BookShopOnline.IDal
{
    public interface IPayType
    {
    }
}
