using BookShopOnline.Bll;
using BookShopOnline.Model;
using NUnit.Framework;
namespace BookShopOnline.TestClass
{
    [TestFixture]
    public class TestUserBll
    {
        #region 测试插入用户信息
        /// <summary>
        /// 测试正确插入
        /// </summary>
        [Test]
        public void TestInsertUser()
        {
            User user = new User();
            user.RoleID =1;
            user.UserName = "demouser" + System.Guid.NewGuid().ToString("N");
            user.UserPwd = "demopass";
            user.RealName = "张三";
            user.PostalCode = "100000";
            user.Phone = "123456789,2323423423423";
            user.Email = user.UserName + "@mail.example";
            user.Address = "示例省示例市示例区示例村示例205号";
            // A new name and email with a long enough password: the user is added. Both are new on
            // each run, so the test passes again on the same database.
            int i=new UserBll().InsertUser(user);
            Assert.IsTrue(i == 1);

        }
        /// <summary>
        /// 测试重复的用户名
        /// </summary>
        [Test]
        public void TestInsertUser2()
        {
            User user = new User();
            user.RoleID = 1;
            user.UserName = "demouser";
            user.UserPwd = "12345";
            user.RealName = "张三";
            user.PostalCode = "100000";
            user.Phone = "123456789,2323423423423";
            user.Email = "demouser2@mail.example";
            user.Address = "示例省示例市示例区示例村示例205号";
            // The username "demouser" is repeated here with a new email, so -2 is returned.
            int i = new UserBll().InsertUser(user);
            Assert.IsTrue(i == -2);
        }
        /// <summary>
        /// 测试重复的邮箱地址
        /// </summary>
        [Test]
        public void TestInsertUser3()
        {
            User user = new User();
            user.RoleID = 1;
            // The name is new but the email is repeated, so -3 is returned.
            user.UserName = "demouser3";
            user.UserPwd = "12345";
            user.RealName = "张三";
            user.PostalCode = "100000";
            user.Phone = "123456789,2323423423423";
            user.Email = "demouser@mail.example";
            user.Address = "示例省示例市示例区示例村示例205号";
            int i = new UserBll().InsertUser(user);
            Assert.IsTrue(i == -3);
        }
        /// <summary>
        /// 测试过短的密码
        /// </summary>
        [Test]
        public void TestInsertUser4()
        {
            User user = new User();
            user.RoleID = 1;
            // Name and email are new; the password is shorter than RegisterUserPwdMinLength (6).
            user.UserName = "demouser4";
            user.UserPwd = "12345";
            user.RealName = "张三";
            user.PostalCode = "100000";
            user.Phone = "123456789,2323423423423";
            user.Email = "demouser4@mail.example";
            user.Address = "示例省示例市示例区示例村示例205号";
            int i = new UserBll().InsertUser(user);
            Assert.IsTrue(i == -4);
        }
        /// <summary>
        /// 测试插入新的管理员
        /// </summary>
        [Test] 
        public void TestInsertUser5()
        {
            User user = new User();
            user.RoleID = 2;
            user.UserName = "admin" + System.Guid.NewGuid().ToString("N");
            user.UserPwd = "admin888";
            user.RealName = "张三";
            user.PostalCode = "100000";
            user.Phone = "123456789,2323423423423";
            user.Email = user.UserName + "@126.com";
            user.Address = "示例省示例市示例区示例村示例205号";
            // RoleID 2 is an administrator role, and the password is as long as AdminUserPwdMinLength
            // (8). The name and email are new on each run.
            int i = new UserBll().InsertUser(user);
            Assert.IsTrue(i == 1);
        }
        [Test]
        public void TestInsertUser6()
        {
            User user = new User();
            user.RoleID = 2;
            user.UserName = "demouser6";
            user.UserPwd = "1234567";
            user.RealName = "张三";
            user.PostalCode = "100000";
            user.Phone = "123456789,2323423423423";
            user.Email = "demouser6@mail.example";
            user.Address = "示例省示例市示例区示例村示例205号";
            int i = new UserBll().InsertUser(user);
            // A second administrator with a new name and email is refused with -4: the password is
            // shorter than AdminUserPwdMinLength (8).
            Assert.IsTrue(i == -4);
        }
        #endregion
        #region 测试检查用户名称
        [Test]
        public void TestCheckUserName()
        {
            bool b = new UserBll().CheckUserName("demouser");
            Assert.IsTrue(b);
        }
        [Test]
        public void TestCheckUserName2()
        {
            bool b = new UserBll().CheckUserName("demouser2");
            Assert.IsFalse(b);
        }
        [Test]
        public void TestCheckUserName3()
        {
            // Trailing spaces must be trimmed or ignored in the comparison, because the padded
            // name still counts as existing.
            bool b = new UserBll().CheckUserName("demouser   ");
            Assert.IsTrue(b);
        }
        /// <summary>
        /// 空的用户名
        /// </summary>
        [Test]
        public void TestCheckUserName4()
        {
            bool b = new UserBll().CheckUserName("");
            Assert.IsFalse(b);
        }
        /// <summary>
        /// 存在sql漏洞的语句
        /// </summary>
        [Test]
        public void TestCheckUserName5()
        {
            // The quote and comment must be treated as literal text. If they change the query, the
            // lookup returns true.
            bool b = new UserBll().CheckUserName("asjdkfsld'or 1=1 --");
            //如果没有存在sql漏洞，应该提示false
            Assert.IsFalse(b);
        }
        /// <summary>
        /// 超多的用户名
        /// </summary>
        [Test]
        public void TestCheckUserName6()
        {
            // An overlong name must return false, not throw on a column length limit.
            bool b = new UserBll().CheckUserName("啊的风景快速打开放声大哭法律手段进房间里适当放宽技术的卡斯蒂就份开始东方式的 适当放宽是的积分三度空间 sakdfjksdfkjsdkfsdkjfjskdfjksdkjfdsfdsfkjsdfjksdjfsdkfd");
            Assert.IsFalse(b);
        }
        #endregion
        #region 测试检查邮箱是否存在

        [Test]
        public void TestCheckEmail()
        {
            bool b = new UserBll().CheckEmail("demouser@mail.example");
            Assert.IsTrue(b);
        }
        [Test]
        public void TestCheckEmail2()
        {
            bool b = new UserBll().CheckEmail("demouser2@mail.example");
            Assert.IsFalse(b);
        }
        #endregion
        #region 测试用户信息修改
        [Test]
        public void TestUpdateUser()
        {
            User user = new User();
            user.UserID=7;
            user.RealName = "张三2";
            user.PostalCode = "100002";
            user.Phone = "123456789,2323423423422";
            user.Email = "demouser@mail.example";
            user.Address = "示例省示例市示例区示例村示例205号2";
            // The email is unchanged from the current one, so the duplicate check must be skipped
            // and the update proceeds.
            string email = "demouser@mail.example";
            int i = new UserBll().UpdateUser(user, email);
            Assert.IsTrue(i>0);
        }

        [Test]
        public void TestUpdateUser2()
        {
            User user = new User();
            user.UserID = 7;
            user.RealName = "张三2";
            user.PostalCode = "100002";
            user.Phone = "123456789,2323423423422";
            // User 13 has this email already, so the change is refused with -1.
            user.Email = "user13@mail.example";
            user.Address = "示例省示例市示例区示例村示例205号2";
            string email = "demouser@mail.example";
            int i = new UserBll().UpdateUser(user, email);
            Assert.IsTrue(i ==-1);
        }
        [Test]
        public void TestUpdateUser3()
        {
            User user = new User();
            user.UserID = 1;
            user.RealName = "张三2";
            user.PostalCode = "100002";
            user.Phone = "123456789,2323423423422";
            // Changing to an unused email, new on each run, succeeds. It is user 1's, whose email no
            // other test names.
            user.Email = System.Guid.NewGuid().ToString("N") + "@mail.example";
            user.Address = "示例省示例市示例区示例村示例205号2";
            string email = "user1@mail.example";
            int i = new UserBll().UpdateUser(user, email);
            Assert.IsTrue(i>0);
        }
        #endregion
    }
}
