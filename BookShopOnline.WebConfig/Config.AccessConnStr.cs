/*
 * Adds a static read-only setting to the shared partial Config class.
 */
using System.Configuration;

namespace BookShopOnline.WebConfig
{
    public partial class Config
    {
        /// <summary>
        /// Fixed when the type initializes; no code can reassign it later.
        /// </summary>
        public static readonly string AccessConnStr = "";
    }
}
