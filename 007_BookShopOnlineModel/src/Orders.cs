namespace BookShopOnline.Model
{
    /// <summary>
    /// An order header; its lines are OrderDetail rows that share the same string OrderID.
    /// </summary>
    public class Orders
    {
        private string _OrderID;
        public string OrderID
        {
            get { return _OrderID; }
            set { _OrderID = value; }
        }
        private int _UserID;
        public int UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        /// <summary>
        /// Refers to OrderStatic.StaticID, the order's current status.
        /// </summary>
        private int _StaticID;
        public int StaticID
        {
            get { return _StaticID; }
            set { _StaticID = value; }
        }
        private System.DateTime _OrderDate;
        public System.DateTime OrderDate
        {
            get { return _OrderDate; }
            set { _OrderDate = value; }
        }
        /// <summary>
        /// DateTime cannot be null, so an order not yet shipped still holds some date,
        /// DateTime.MinValue by default.
        /// </summary>
        private System.DateTime _ShipDate;
        public System.DateTime ShipDate
        {
            get { return _ShipDate; }
            set { _ShipDate = value; }
        }
    }
}
