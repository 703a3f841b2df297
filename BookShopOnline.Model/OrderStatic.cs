/*
 * Plain holder for StaticID, StaticName and OrderBy, each a get/set over a private field with no
 * validation; StaticName stays null until set.
 */
namespace BookShopOnline.Model
{
    public class OrderStatic
    {
        private int _StaticID;
        public int StaticID
        {
            get { return _StaticID; }
            set { _StaticID = value; }
        }
        private string _StaticName;
        public string StaticName
        {
            get { return _StaticName; }
            set { _StaticName = value; }
        }
        private int _OrderBy;
        public int OrderBy
        {
            get { return _OrderBy; }
            set { _OrderBy = value; }
        }
    }
}
