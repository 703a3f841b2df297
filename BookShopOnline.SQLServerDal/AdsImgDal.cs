/*
 * Implements IAdsImg, which declares no members, so this class adds none.
 */
using BookShopOnline.IDal;

namespace BookShopOnline.SQLServerDal
{
    public class AdsImgDal : IAdsImg
    {
    }
}
