/*
 * Round-trips one Sample through SampleBll.Add, SampleDal.GetModel and SampleDal.DelById against
 * the live database.
 */
using System;
using System.Data.SqlClient;
using BookShopOnline.Bll;
using BookShopOnline.Model;
using BookShopOnline.SQLServerDal;
using NUnit.Framework;
namespace BookShopOnline.TestClass
{
    [TestFixture]
    public class TestSampleDal
    {
        [Test]
        public void TestAddGetModelDelById()
        {
            Sample sample = new Sample();
            // The GUID makes the name unique, so the id lookup below can match only this run's
            // row.
            sample.SampleName = "sample " + Guid.NewGuid();
            new SampleBll().Add(sample);

            int sampleId;
            using (SqlConnection conn = new ConnectDB().GetConnection())
            {
                SqlCommand cmd = new SqlCommand("select max([SampleId]) from [T_Sample] where [SampleName]=@SampleName", conn);
                cmd.Parameters.AddWithValue("@SampleName", sample.SampleName);
                // ExecuteScalar returns the maximum id as an object, and Convert turns it into an
                // int.
                sampleId = Convert.ToInt32(cmd.ExecuteScalar());
            }
            SampleDal sampleDal = new SampleDal();
            Assert.AreEqual(sample.SampleName, sampleDal.GetModel(sampleId).SampleName);

            sampleDal.DelById(sampleId);
            // Once the row is deleted, GetModel must return null for the same id.
            Assert.IsNull(sampleDal.GetModel(sampleId));
        }
    }
}
