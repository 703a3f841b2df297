/*
 * Declares IAdsImg, an interface with no members that AdsImgDal implements.
 */
namespace BookShopOnline.IDal
{
    public interface IAdsImg
    {
    }
}
