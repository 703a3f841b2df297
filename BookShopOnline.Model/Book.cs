/*
 * Holds one book's fields as plain get/set properties over private backing fields, with no
 * validation, defaults or behaviour; unset strings stay null and numbers stay zero.
 */
namespace BookShopOnline.Model
{
    public class Book
    {
        private string _BookId;
        public string BookId
        {
            get { return _BookId; }
            set { _BookId = value; }
        }
        private string _BookName;
        public string BookName
        {
            get { return _BookName; }
            set { _BookName = value; }
        }
        /// <summary>
        /// BookTypeID is an int with the same name and type as BookType.BookTypeID, but nothing
        /// here checks it against any BookType.
        /// </summary>
        private int _BookTypeID;
        public int BookTypeID
        {
            get { return _BookTypeID; }
            set { _BookTypeID = value; }
        }
        private string _BookImg;
        public string BookImg
        {
            get { return _BookImg; }
            set { _BookImg = value; }
        }
        private decimal _OriginalPrice;
        public decimal OriginalPrice
        {
            get { return _OriginalPrice; }
            set { _OriginalPrice = value; }
        }
        /// <summary>
        /// No rule ties SellPrice to OriginalPrice; either may hold any decimal, negative included.
        /// </summary>
        private decimal _SellPrice;
        public decimal SellPrice
        {
            get { return _SellPrice; }
            set { _SellPrice = value; }
        }
        private string _Description;
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
    }
}
