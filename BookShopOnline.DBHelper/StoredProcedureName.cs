namespace BookShopOnline.DBHelper
{
    /// <summary>
    /// The stored procedures in db/BookShopOnline.sql, named as they are called.
    /// </summary>
    public enum StoredProcedureName
    {
        Book_Root_Selects,
        Book_Selects_With_Parent
    }
}
