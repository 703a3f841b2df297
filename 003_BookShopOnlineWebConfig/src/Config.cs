using System.Configuration;

namespace BookShopOnline.WebConfig
{
    /// <summary>
    /// Static fields are read once, when the type is first used; config changes need an application
    /// restart.
    /// </summary>
    public class Config
    {
        /// <summary>
        /// A missing "SQLServerConnStr" entry makes the indexer return null, so type initialization
        /// throws.
        /// </summary>
        public static readonly string SQLServerConnStr =
            ConfigurationManager.ConnectionStrings["SQLServerConnStr"].ConnectionString;

        public static readonly string AccessConnStr = "";

        public static readonly string WebDal = ConfigurationManager.AppSettings["WebDal"];
    }
}
