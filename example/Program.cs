/*
 * Console program that prints the category tree two levels deep through BookTypeBll. It then
 * prints the first page of category 1's books, with their prices, through BookBll.
 */
using System;
using System.Data;
using BookShopOnline.Bll;
using BookShopOnline.Model;

namespace BookShopOnline.Example
{
    /// <summary>
    /// Lists the shop's categories as its pages would: each root category, then its children,
    /// then a page of books.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            BookTypeBll bookTypeBll = new BookTypeBll();
            foreach (BookType root in bookTypeBll.SelectRootBookType())
            {
                Console.WriteLine(root.BookTypeID + " " + root.BookTypeName);
                // One child query runs per root, so each child prints indented under its own
                // parent.
                foreach (BookType child in bookTypeBll.SelectSubBooType(root.BookTypeID))
                {
                    Console.WriteLine("    " + child.BookTypeID + " " + child.BookTypeName);
                }
            }

            int sumPage = 0;
            // The call fills sumPage through ref with the page count, which the heading prints.
            // The category is passed as the string "1".
            DataSet books = new BookBll().SelectBookByBookTypeIDListByPageBySellPrice("1", 1, true, ref sumPage);
            Console.WriteLine("Books of category 1 by price, page 1 of " + sumPage + ":");
            foreach (DataRow book in books.Tables[0].Rows)
            {
                Console.WriteLine("    " + book["SellPrice"] + " " + book["BookName"]);
            }
        }
    }
}
