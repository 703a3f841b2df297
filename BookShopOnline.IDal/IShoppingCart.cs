/*
 * Declares IShoppingCart, an interface with no members that ShoppingCartDal implements.
 */
namespace BookShopOnline.IDal
{
    public interface IShoppingCart
    {
    }
}
