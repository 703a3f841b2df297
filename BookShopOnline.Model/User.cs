/*
 * Carries one user's row between UserBll and UserDal as plain properties over private fields, with
 * no checks of its own. UserDal.InsertUser writes every property except UserID. UserDal.UpdateUser
 * writes only RealName, PostalCode, Phone, Email and Address, keyed by UserID, so RoleID, UserName
 * and UserPwd can't be changed through an update.
 */
namespace BookShopOnline.Model
{
    /// <summary>
    /// A customer (RoleID 1) or an administrator (RoleID 2) of the shop.
    /// </summary>
    public class User
    {
        private int _UserID;
        public int UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        private int _RoleID;
        public int RoleID
        {
            get { return _RoleID; }
            set { _RoleID = value; }
        }
        private string _UserName;
        /// <summary>
        /// UserDal.CheckUserName trims trailing spaces before its lookup, but UserDal.InsertUser
        /// stores the name exactly as set here.
        /// </summary>
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }
        private string _UserPwd;
        /// <summary>
        /// UserBll.InsertUser reads this value's Length to check it against the minimum in Config
        /// for the role, so a null password throws there.
        /// </summary>
        public string UserPwd
        {
            get { return _UserPwd; }
            set { _UserPwd = value; }
        }
        private string _RealName;
        public string RealName
        {
            get { return _RealName; }
            set { _RealName = value; }
        }
        private string _PostalCode;
        public string PostalCode
        {
            get { return _PostalCode; }
            set { _PostalCode = value; }
        }
        private string _Phone;
        public string Phone
        {
            get { return _Phone; }
            set { _Phone = value; }
        }
        private string _Email;
        /// <summary>
        /// UserBll.UpdateUser compares this value with the old email and checks for a clash only
        /// when the two differ.
        /// </summary>
        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        private string _Address;
        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }
    }
}
