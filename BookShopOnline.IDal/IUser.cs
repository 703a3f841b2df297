/*
 * Declares the user insert, the name and email checks and the update that UserBll calls and
 * UserDal implements.
 */
using BookShopOnline.Model;

namespace BookShopOnline.IDal
{
    public interface IUser
    {
        int InsertUser(User user);
        bool CheckUserName(string userName);
        bool CheckEmail(string email);
        int UpdateUser(User user);
    }
}
