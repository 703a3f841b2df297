/*
 * Reads and writes rows of the BookType table, whose ParentID links each type to a parent. Writes
 * run parameterized text SQL, and reads call stored procedures and map each row into a new
 * BookType. Every method passes Config.SQLServerConnStr to SQLHelper itself, so no state is shared
 * and calls need no order.
 */
using System.Collections.Generic;
using System.Text;
using BookShopOnline.IDal;
using BookShopOnline.Model;
using BookShopOnline.DBHelper;
using System.Data.SqlClient;
using System.Data;
using BookShopOnline.WebConfig;

namespace BookShopOnline.SQLServerDal
{
    public class BookTypeDal : IBookType
    {
        /// <summary>
        /// Adds the book type; its BookTypeID is given by the database.
        /// </summary>
        public void InsertBookType(BookType bookType)
        {
            // BookTypeID is left out of the column list so the database assigns it; the
            // @BookTypeID parameter that Parameters also supplies is not referenced by this
            // statement.
            string sql = "insert into [BookType]([BookTypeName],[ParentID],[OrderBy]) values(@BookTypeName,@ParentID,@OrderBy)";
            SQLHelper.ExecuteNonQuery(Config.SQLServerConnStr, CommandType.Text, sql, Parameters(bookType));
        }

        private static SqlParameter[] Parameters(BookType bookType)
        {
            return new SqlParameter[] {
                new SqlParameter("@BookTypeID", bookType.BookTypeID),
                new SqlParameter("@BookTypeName", bookType.BookTypeName),
                new SqlParameter("@ParentID", bookType.ParentID),
                new SqlParameter("@OrderBy", bookType.OrderBy) };
        }

        public IList<BookType> SelectRootBookType()
        {
            IList<BookType> list = new List<BookType>();

            // The procedure name is the enum member's name as text, and no parameters are sent;
            // the using block disposes the reader even if a row fails to map.
            using (SqlDataReader dr = SQLHelper.ExecuteReader(Config.SQLServerConnStr, CommandType.StoredProcedure, StoredProcedureName.Book_Root_Selects.ToString(), null))
            {
                while (dr.Read())
                {
                    BookType type = new BookType();
                    // Columns are looked up by name, so their order in the result does not matter,
                    // but each must be non-null and of the type being read, or the Get call
                    // throws.
                    type.BookTypeID = dr.GetInt32(dr.GetOrdinal("BookTypeID"));
                    type.BookTypeName = dr.GetString(dr.GetOrdinal("BookTypeName"));
                    type.ParentID = dr.GetInt32(dr.GetOrdinal("ParentID"));
                    type.OrderBy = dr.GetInt32(dr.GetOrdinal("OrderBy"));

                    list.Add(type);
                }
            }
            // Rows keep the order the procedure returns; no rows gives an empty list, not null.
            return list;
        }

        public IList<BookType> SelectSubBooType(int parentID)
        {
            IList<BookType> list = new List<BookType>();
            SqlParameter parameter = new SqlParameter("@ParentID", parentID);

            // The mapping is the same as in SelectRootBookType; the procedure decides which rows
            // match @ParentID.
            using (SqlDataReader dr = SQLHelper.ExecuteReader(Config.SQLServerConnStr, CommandType.StoredProcedure, StoredProcedureName.Book_Selects_With_Parent.ToString(), parameter))
            {
                while (dr.Read())
                {
                    BookType type = new BookType();
                    type.BookTypeID = dr.GetInt32(dr.GetOrdinal("BookTypeID"));
                    type.BookTypeName = dr.GetString(dr.GetOrdinal("BookTypeName"));
                    type.ParentID = dr.GetInt32(dr.GetOrdinal("ParentID"));
                    type.OrderBy = dr.GetInt32(dr.GetOrdinal("OrderBy"));

                    list.Add(type);
                }
            }
            return list;
        }

        /// <summary>
        /// Changes the name, parent and order of the book type with that BookTypeID and returns the
        /// rows changed.
        /// </summary>
        public int UpdateBookType(BookType bookType)
        {
            string sql = "update [BookType] set [BookTypeName]=@BookTypeName,[ParentID]=@ParentID,[OrderBy]=@OrderBy where [BookTypeID]=@BookTypeID";
            // Returns 0 when no row has that BookTypeID.
            return SQLHelper.ExecuteNonQuery(Config.SQLServerConnStr, CommandType.Text, sql, Parameters(bookType));
        }

        /// <summary>
        /// Deletes the book type and returns the rows deleted.
        /// </summary>
        public int DeleteBookType(int bookTypeID)
        {
            string sql = "delete from [BookType] where [BookTypeID]=@BookTypeID";
            return SQLHelper.ExecuteNonQuery(Config.SQLServerConnStr, CommandType.Text, sql, new SqlParameter("@BookTypeID", bookTypeID));
        }
    }

}
