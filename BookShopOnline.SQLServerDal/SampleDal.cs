/*
 * Inserts, loads and deletes T_Sample rows through SQLHelper with parameterized text SQL on
 * Config.SQLServerConnStr; each method runs its own command and shares no state.
 */
using System;
using BookShopOnline.IDal;
using BookShopOnline.Model;
using System.Data.SqlClient;
using System.Data;
using BookShopOnline.DBHelper;
using BookShopOnline.WebConfig;

namespace BookShopOnline.SQLServerDal
{
    public class SampleDal : ISample
    {
        public void Add(Sample sample)
        {
            string sql = "insert into [T_Sample]([SampleName]) values(@SampleName)";
            SqlParameter parameter = new SqlParameter("@SampleName", sample.SampleName);
            try
            {
                SQLHelper.ExecuteNonQuery(Config.SQLServerConnStr, CommandType.Text, sql, parameter);
            }
            catch (Exception exp)
            {
                // Any failure of the insert reaches the caller; nothing is handled here.
                throw exp;
            }
        }

        public Sample GetModel(int sampleId)
        {
            string sql = "select * from [T_Sample] where [SampleId]=@SampleId";
            SqlParameter parameter = new SqlParameter("@SampleId", sampleId);
            Sample sampleReturn = null;
            using (SqlDataReader dr = SQLHelper.ExecuteReader(Config.SQLServerConnStr, CommandType.Text, sql, parameter))
            {
                // Only the first matching row is read; if there is none, null is returned.
                if (dr.Read())
                {
                    sampleReturn = new Sample();
                    // SampleId comes from the argument rather than from the row, and SampleName
                    // comes from ToString on the column value.
                    sampleReturn.SampleId = sampleId;
                    sampleReturn.SampleName = dr["SampleName"].ToString();
                }
                return sampleReturn;
            }
        }

        public void DelById(int sampleId)
        {
            string sql = "delete from [T_Sample] where [SampleId]=@SampleId";
            SqlParameter parameter = new SqlParameter("@SampleId", sampleId);
            try
            {
                SQLHelper.ExecuteNonQuery(Config.SQLServerConnStr, CommandType.Text, sql, parameter);
            }
            catch (Exception exp)
            {
                // A missing id deletes nothing and raises no error; database failures reach the
                // caller.
                throw exp;
            }
        }
    }
}
