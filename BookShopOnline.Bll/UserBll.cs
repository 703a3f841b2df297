using BookShopOnline.DalFactory;
using BookShopOnline.IDal;
using BookShopOnline.Model;
using BookShopOnline.WebConfig;

namespace BookShopOnline.Bll
{
    public class UserBll
    {
        private static readonly IUser Dal = DataAccess.CreateUser();

        /// <summary>
        /// Returns -2 when the name is taken, -3 when the email is taken, -4 when the password is
        /// shorter than the minimum for the user's role (RoleID 2 is an administrator), otherwise
        /// adds the user and returns 1.
        /// </summary>
        public int InsertUser(User user)
        {
            if (Dal.CheckUserName(user.UserName))
            {
                return -2;
            }
            if (Dal.CheckEmail(user.Email))
            {
                return -3;
            }
            int minLength = user.RoleID == 2 ? Config.AdminUserPwdMinLength : Config.RegisterUserPwdMinLength;
            if (user.UserPwd.Length < minLength)
            {
                return -4;
            }
            return Dal.InsertUser(user);
        }

        public bool CheckUserName(string userName)
        {
            return Dal.CheckUserName(userName);
        }

        public bool CheckEmail(string email)
        {
            return Dal.CheckEmail(email);
        }

        /// <summary>
        /// Returns -1 when the email changes to one that another user has, otherwise the rows
        /// changed.
        /// </summary>
        public int UpdateUser(User user, string oldEmail)
        {
            if (user.Email != oldEmail && Dal.CheckEmail(user.Email))
            {
                return -1;
            }
            return Dal.UpdateUser(user);
        }
    }
}
