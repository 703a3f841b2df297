using System.Reflection;

using BookShopOnline;
using BookShopOnline.IDal;

namespace BookShopOnline.DalFactory
{
	/// <summary>
	/// Creates the data access objects from the configured assembly
	/// </summary>
	public class DataAccess
	{
		/// <summary>
		/// Read once when the class is first used, so a later change to the setting takes effect
		/// only after the application restarts.
		/// </summary>
		private static readonly string Path = WebConfig.Config.WebDal;

		/// <summary>
		/// Creates the sample data access object
		/// </summary>
		/// <returns>ISample</returns>
		public static ISample CreateSample()
		{
			string ClassNamespace = Path + ".SampleDal";
			// The assembly name doubles as the namespace prefix. If the type is missing,
			// CreateInstance returns null, and the cast passes that null on to the caller.
			object SN = Assembly.Load(Path).CreateInstance(ClassNamespace);
			return (ISample)SN;
		}

		/// <summary>
		/// Creates the book type data access object
		/// </summary>
		/// <returns>IBookType</returns>
		public static IBookType CreateBookType()
		{
			string PartNamespace="BookShopOnline.SQLServerDal";
			string ClassNamespace = PartNamespace + ".BookTypeDal";
			object BookTypeDal = Assembly.Load(Path).CreateInstance(ClassNamespace);
			return (IBookType)BookTypeDal;
		}
	}
}
