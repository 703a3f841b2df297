/*
 * Reads the web application's connection string and app settings into static read-only fields, so
 * callers get the configured values without reading configuration again. Each value is read when
 * the type initializes and stays fixed after that. If any one value fails to read or convert,
 * initialization fails and no field of the type can be used.
 */
using System;

namespace BookShopOnline.WebConfig
{
    /// <summary>
    /// 本类主要用于存放配置参数。
    /// </summary>
    public partial class Config
    {
       /// <summary>
       /// The named connection string must exist. Otherwise reading ConnectionString from a null
       /// entry throws, and any field access raises TypeInitializationException.
       /// </summary>
       public static readonly string    SQLServerConnStr    = System.Web.Configuration.WebConfigurationManager.ConnectionStrings["SQLServerConnStr"].ConnectionString;            //SQL Server连接字符串
       public static readonly string    WebDal              = System.Web.Configuration.WebConfigurationManager.AppSettings["WebDal"];                                           //数据访问的命名空间
       /// <summary>
       /// Convert.ToInt32 returns 0 for a missing key, so a missing setting gives a minimum length
       /// of 0. A non-integer value such as "six" throws FormatException while the type
       /// initializes.
       /// </summary>
       public static readonly int       RegisterUserPwdMinLength = Convert.ToInt32(System.Web.Configuration.WebConfigurationManager.AppSettings["RegisterUserPwdMinLength"]);//普通用户密码的最小长度
       public static readonly int       AdminUserPwdMinLength = Convert.ToInt32(System.Web.Configuration.WebConfigurationManager.AppSettings["AdminUserPwdMinLength"]);     //管理员用户密码的最小长度
       public static readonly int       TopNewestBooks      = Convert.ToInt32(System.Web.Configuration.WebConfigurationManager.AppSettings["TopNewestBooks"]);                  //最新图书的显示数目
       public static readonly int       TopCommendBooks     = Convert.ToInt32(System.Web.Configuration.WebConfigurationManager.AppSettings["TopCommendBooks"]);                 //推荐图书的显示数目
       public static readonly int       TopSoldBooks        = Convert.ToInt32(System.Web.Configuration.WebConfigurationManager.AppSettings["TopSoldBooks"]);                    //热销图书的显示数目
       public static readonly int       TopVisitedBooks     = Convert.ToInt32(System.Web.Configuration.WebConfigurationManager.AppSettings["TopVisitedBooks"]);                 //最多浏览图书的显示数目
       /// <summary>
       /// String settings are null when their key is absent, because no default is applied.
       /// </summary>
       public static readonly string    DefaultPic          = System.Web.Configuration.WebConfigurationManager.AppSettings["DefaultPic"];                                       //服务器不存在图书图片时缺省的图书图片
       public static readonly int       BookNameSubLength   = Convert.ToInt32(System.Web.Configuration.WebConfigurationManager.AppSettings["BookNameSubLength"]);               //在图书列表中显示图书书名的字符的最大长度
       /// <summary>
       /// A missing key gives a page size of 0.
       /// </summary>
       public static readonly int       BookListPageSize    = Convert.ToInt32(System.Web.Configuration.WebConfigurationManager.AppSettings["BookListPageSize"]);                //浏览图书列表时，每页列表中显示图书的数目
       public static readonly string    SmtpServerAddress   = System.Web.Configuration.WebConfigurationManager.AppSettings["SmtpServerAddress"];                                 //SMTP服务器地址
       public static readonly string    SmtpUserName        = System.Web.Configuration.WebConfigurationManager.AppSettings["SmtpUserName"];                                      //SMTP服务器中进行身份验证时的用户名
       public static readonly string    SmtpUserPwd         = System.Web.Configuration.WebConfigurationManager.AppSettings["SmtpUserPwd"];                                       //SMTP服务器中进行身份验证时的密码
       public static readonly string    SmtpFromEmail       = System.Web.Configuration.WebConfigurationManager.AppSettings["SmtpFromEmail"];                                     //邮件发送方的电子邮件地址 
       public static readonly string    SmtpFromName        = System.Web.Configuration.WebConfigurationManager.AppSettings["SmtpFromName"];                                      //邮件发送方的姓名
       /// <summary>
       /// A missing key gives port 0.
       /// </summary>
       public static readonly int       SmtpPort            = Convert.ToInt32(System.Web.Configuration.WebConfigurationManager.AppSettings["SmtpPort"]);                        //发送邮件端口
       /// <summary>
       /// Convert.ToBoolean accepts "true" or "false" in any letter case. A missing key gives
       /// false, which means no encryption. A value such as "1" throws FormatException.
       /// </summary>
       public static readonly bool      SmtpEnableSsl       = Convert.ToBoolean(System.Web.Configuration.WebConfigurationManager.AppSettings["SmtpEnableSsl"]);                 //SMTP服务器是否加密邮件，默认不加密
    }
}
