/*
 * Stores a book type as four settable properties with no checks; an unset BookTypeID, ParentID or
 * OrderBy reads as 0.
 */
namespace BookShopOnline.Model
{
    public class BookType
    {
        private int _BookTypeID;
        public int BookTypeID
        {
            get { return _BookTypeID; }
            set { _BookTypeID = value; }
        }
        private string _BookTypeName;
        public string BookTypeName
        {
            get { return _BookTypeName; }
            set { _BookTypeName = value; }
        }
        /// <summary>
        /// ParentID has the same int type as BookTypeID, and nothing here requires it to match an
        /// existing one.
        /// </summary>
        private int _ParentID;
        public int ParentID
        {
            get { return _ParentID; }
            set { _ParentID = value; }
        }
        private int _OrderBy;
        public int OrderBy
        {
            get { return _OrderBy; }
            set { _OrderBy = value; }
        }
    }
}
