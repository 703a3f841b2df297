/*
 * Holds one order's header values as get/set properties over private fields, storing whatever is
 * assigned with no checks, so unset strings stay null and unset numbers stay 0.
 */
namespace BookShopOnline.Model
{
    /// <summary>
    /// An order header; its lines are OrderDetail rows that share the same string OrderID.
    /// </summary>
    public class Orders
    {
        /// <summary>
        /// Null until assigned, and the setter accepts any string, empty included, without checking
        /// its form or whether it is unique.
        /// </summary>
        private string _OrderID;
        public string OrderID
        {
            get { return _OrderID; }
            set { _OrderID = value; }
        }
        /// <summary>
        /// Defaults to 0 when never set, since nothing here requires a user to be assigned.
        /// </summary>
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
        /// <summary>
        /// Left unset, this holds DateTime.MinValue, and a value is kept exactly as given, with its
        /// Kind unchanged.
        /// </summary>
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
        /// <summary>
        /// This and the two id properties after it default to 0, and this class never checks that a
        /// value refers to an existing row.
        /// </summary>
        private int _TipID;
        public int TipID
        {
            get { return _TipID; }
            set { _TipID = value; }
        }
        private int _PayTypeID;
        public int PayTypeID
        {
            get { return _PayTypeID; }
            set { _PayTypeID = value; }
        }
        private int _PortTypeID;
        public int PortTypeID
        {
            get { return _PortTypeID; }
            set { _PortTypeID = value; }
        }
        /// <summary>
        /// The receiver fields store text exactly as given, with no trimming, length limit or
        /// format check on phone or postal code.
        /// </summary>
        private string _ReceiverName;
        public string ReceiverName
        {
            get { return _ReceiverName; }
            set { _ReceiverName = value; }
        }
        private string _ReceiverAddress;
        public string ReceiverAddress
        {
            get { return _ReceiverAddress; }
            set { _ReceiverAddress = value; }
        }
        private string _ReceiverPhone;
        public string ReceiverPhone
        {
            get { return _ReceiverPhone; }
            set { _ReceiverPhone = value; }
        }
        private string _ReceiverPostalCode;
        public string ReceiverPostalCode
        {
            get { return _ReceiverPostalCode; }
            set { _ReceiverPostalCode = value; }
        }
    }
}
