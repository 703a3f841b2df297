/*
 * Declares IBookType, a data-access interface that declares no members.
 */
namespace BookShopOnline.IDal
{
    public interface IBookType
    {
    }
}
