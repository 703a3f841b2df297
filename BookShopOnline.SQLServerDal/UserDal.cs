/*
 * Writes and checks rows of the Users table through SQLHelper. InsertUser and UpdateUser share the
 * nine-parameter array from Parameters, and each statement uses only the names it references. The
 * two checks count matching rows and report whether any exist. UserBll uses them to refuse a taken
 * name or email before it inserts.
 */
using System.Data;
using System.Data.SqlClient;
using BookShopOnline.DBHelper;
using BookShopOnline.IDal;
using BookShopOnline.Model;
using BookShopOnline.WebConfig;

namespace BookShopOnline.SQLServerDal
{
    public class UserDal : IUser
    {
        public int InsertUser(User user)
        {
            // UserID is not written, so a value set on the model has no effect here. The result is
            // the number of rows added, 1 for this single row.
            string sql = "insert into [Users]([RoleID],[UserName],[UserPwd],[RealName],[PostalCode],[Phone],[Email],[Address]) "
                + "values(@RoleID,@UserName,@UserPwd,@RealName,@PostalCode,@Phone,@Email,@Address)";
            return SQLHelper.ExecuteNonQuery(Config.SQLServerConnStr, CommandType.Text, sql, Parameters(user));
        }

        /// <summary>
        /// Trailing spaces are not part of a name, as SQL Server compares strings.
        /// </summary>
        public bool CheckUserName(string userName)
        {
            string sql = "select count(*) from [Users] where [UserName]=@UserName";
            // count(*) comes back as an int, so the cast unboxes it directly. A null userName
            // throws NullReferenceException at TrimEnd before any query runs.
            return (int)SQLHelper.ExecuteScalar(Config.SQLServerConnStr, CommandType.Text, sql, new SqlParameter("@UserName", userName.TrimEnd())) > 0;
        }

        public bool CheckEmail(string email)
        {
            string sql = "select count(*) from [Users] where [Email]=@Email";
            // The email is sent exactly as given, with no trimming, unlike the name check.
            return (int)SQLHelper.ExecuteScalar(Config.SQLServerConnStr, CommandType.Text, sql, new SqlParameter("@Email", email)) > 0;
        }

        /// <summary>
        /// Changes the real name, postal code, phone, email and address of the user with that
        /// UserID and returns the rows changed.
        /// </summary>
        public int UpdateUser(User user)
        {
            // RoleID, UserName and UserPwd are not in the set list. An unknown UserID changes
            // nothing and returns 0.
            string sql = "update [Users] set [RealName]=@RealName,[PostalCode]=@PostalCode,[Phone]=@Phone,[Email]=@Email,[Address]=@Address where [UserID]=@UserID";
            return SQLHelper.ExecuteNonQuery(Config.SQLServerConnStr, CommandType.Text, sql, Parameters(user));
        }

        private static SqlParameter[] Parameters(User user)
        {
            // The string properties must not be null. SqlClient leaves out a parameter whose value
            // is null rather than DBNull.Value, and the statement then fails as missing that
            // parameter.
            return new SqlParameter[] {
                new SqlParameter("@UserID", user.UserID),
                new SqlParameter("@RoleID", user.RoleID),
                new SqlParameter("@UserName", user.UserName),
                new SqlParameter("@UserPwd", user.UserPwd),
                new SqlParameter("@RealName", user.RealName),
                new SqlParameter("@PostalCode", user.PostalCode),
                new SqlParameter("@Phone", user.Phone),
                new SqlParameter("@Email", user.Email),
                new SqlParameter("@Address", user.Address) };
        }
    }
}
