/*
 * Declares the paged book query that BookBll calls and BookDal implements.
 */
using System.Data;

namespace BookShopOnline.IDal
{
    public interface IBook
    {
        DataSet SelectBookByBookTypeIDListByPage(int bookTypeID, string search, string orderColumn, bool isAsc, int cur, int pageSize, ref int sumPage);
    }
}
