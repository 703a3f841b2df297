/*
 * Adds each Sample through one ISample built by DataAccess.CreateSample and shared across
 * SampleBll instances.
 */
using BookShopOnline.Model;
using BookShopOnline.DalFactory;
using BookShopOnline.IDal;

namespace BookShopOnline.Bll
{
    public class SampleBll
    {
        private static readonly ISample Dal = DataAccess.CreateSample();

        public void Add(Sample sample)
        {
            Dal.Add(sample);
        }
    }
}
