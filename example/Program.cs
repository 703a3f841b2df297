using System;
using BookShopOnline.Bll;
using BookShopOnline.Model;

namespace BookShopOnline.Example
{
    /// <summary>
    /// Lists the shop's categories as its pages would: each root category, then its children.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            BookTypeBll bookTypeBll = new BookTypeBll();
            foreach (BookType root in bookTypeBll.SelectRootBookType())
            {
                Console.WriteLine(root.BookTypeID + " " + root.BookTypeName);
                foreach (BookType child in bookTypeBll.SelectSubBooType(root.BookTypeID))
                {
                    Console.WriteLine("    " + child.BookTypeID + " " + child.BookTypeName);
                }
            }
        }
    }
}
