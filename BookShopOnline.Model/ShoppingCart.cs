/*
 * Holds one cart row as settable properties with no validation; CartID is an int while CartGuid
 * and BookID are strings that read as null until set.
 */
namespace BookShopOnline.Model
{
    public class ShoppingCart
    {
        private int _CartID;
        public int CartID
        {
            get { return _CartID; }
            set { _CartID = value; }
        }
        private string _CartGuid;
        public string CartGuid
        {
            get { return _CartGuid; }
            set { _CartGuid = value; }
        }
        private string _BookID;
        public string BookID
        {
            get { return _BookID; }
            set { _BookID = value; }
        }
        /// <summary>
        /// Quatity takes any int, zero or negative included.
        /// </summary>
        private int _Quatity;
        public int Quatity
        {
            get { return _Quatity; }
            set { _Quatity = value; }
        }
    }
}
