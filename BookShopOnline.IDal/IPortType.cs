/*
 * Declares IPortType, an interface with no members that PortTypeDal implements.
 */
namespace BookShopOnline.IDal
{
    public interface IPortType
    {
    }
}
