/*
 * Passes book type inserts, root and child type lookups, updates and deletes straight to one
 * BookTypeDal shared by every BookTypeBll, returning its results unchanged.
 */
using System.Collections.Generic;
using BookShopOnline.Model;
using BookShopOnline.SQLServerDal;


namespace BookShopOnline.Bll
{
    public class BookTypeBll
    {
        /// <summary>
        /// Static, so all BookTypeBll instances reuse this one data access object.
        /// </summary>
        private static readonly BookTypeDal Dal = new BookTypeDal();

        public void InsertBookType(BookType bookType)
        {
            Dal.InsertBookType(bookType);
        }

        public IList<BookType> SelectRootBookType()
        {
            return Dal.SelectRootBookType();
        }

        public IList<BookType> SelectSubBooType(int parentID)
        {
            return Dal.SelectSubBooType(parentID);
        }

        public int UpdateBookType(BookType bookType)
        {
            return Dal.UpdateBookType(bookType);
        }

        public int DeleteBookType(int bookTypeID)
        {
            return Dal.DeleteBookType(bookTypeID);
        }
    }
}
