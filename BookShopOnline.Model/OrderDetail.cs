/*
 * Carries one order line as settable properties; OrderID and BookID are unchecked strings, and
 * unset numbers read as 0.
 */
namespace BookShopOnline.Model
{
    public class OrderDetail
    {
        private long  _OrderDetailID;
        public long OrderDetailID
        {
            get { return _OrderDetailID; }
            set { _OrderDetailID = value; }
        }
        private string _OrderID;
        public string OrderID
        {
            get { return _OrderID; }
            set { _OrderID = value; }
        }
        private string _BookID;
        public string BookID
        {
            get { return _BookID; }
            set { _BookID = value; }
        }
        /// <summary>
        /// Quatity is a plain int, so zero or negative values are stored as given.
        /// </summary>
        private int _Quatity;
        public int Quatity
        {
            get { return _Quatity; }
            set { _Quatity = value; }
        }
    }
}
