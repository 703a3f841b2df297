namespace BookShopOnline.Model
{
    /// <summary>
    /// One status of one order: whether the order has reached OrderStatic StaticID.
    /// </summary>
    public class Order_OrderStatic
    {
        private string _OrderID;
        public string OrderID
        {
            get { return _OrderID; }
            set { _OrderID = value; }
        }
        private int _StaticID;
        public int StaticID
        {
            get { return _StaticID; }
            set { _StaticID = value; }
        }
        private bool _YesOrNo;
        public bool YesOrNo
        {
            get { return _YesOrNo; }
            set { _YesOrNo = value; }
        }
    }
}
