/*
 * Declares ISample, whose one method Add takes a Sample model.
 */
using BookShopOnline.Model;

namespace BookShopOnline.IDal
{
    public interface ISample
    {
        void Add(Sample sample);
    }
}
