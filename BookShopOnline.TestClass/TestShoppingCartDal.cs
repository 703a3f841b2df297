/*
 * Exercises ShoppingCartDal against a live database: inserts (which add to an existing row when
 * the cart already holds the book), lookup by cart GUID, quantity updates by CartID, and deletion
 * by CartID or GUID. Several tests share fixed GUIDs and preloaded rows, so their assertions
 * depend on data left by earlier runs. The tests that must start from an empty cart make a new
 * GUID on each run. Each insert, update or delete is judged by the int it returns, which is taken
 * as a count of changed rows.
 */
using BookShopOnline.Model;
using BookShopOnline.SQLServerDal;
using NUnit.Framework;
using System.Collections.Generic;
using System.Data;
namespace BookShopOnline.TestClass
{
    [TestFixture]
    public class TestShoppingCartDal
    {
        [Test]
        public void TestInsertShoppingCart()
        {
            ShoppingCart shoppingCart= new ShoppingCart();
            shoppingCart.BookID = "1";
            // The test rows hold books 1 and 2 under this GUID, so this and TestInsertShoppingCart2
            // add to those rows, and TestSelectShoppingCartByCartGuid still finds two.
            shoppingCart.CartGuid = "sadfsdfs9-23423-23423";
            shoppingCart.Quatity = 1;
            // Each test builds its own DAL object, so the tests share nothing except database
            // rows.
            ShoppingCartDal cartDal = new ShoppingCartDal();
            // The count is expected to be positive whether a new row is created or an existing one
            // is added to.
            int i=cartDal.InsertShoppingCart(shoppingCart);
            Assert.IsTrue(i>0);
        }
        [Test]
        public void TestInsertShoppingCart2()
        {
            ShoppingCart shoppingCart = new ShoppingCart();
            shoppingCart.BookID = "2";
            shoppingCart.CartGuid = "sadfsdfs9-23423-23423";
            shoppingCart.Quatity = 1;
            ShoppingCartDal cartDal = new ShoppingCartDal();
            int i = cartDal.InsertShoppingCart(shoppingCart);
            Assert.IsTrue(i > 0);
        }

        [Test]
        public void TestInsertShoppingCart3()
        {
            ShoppingCart shoppingCart = new ShoppingCart();
            shoppingCart.BookID = "5";
            // TestInsertShoppingCart4 adds the same book under the same GUID; whichever runs second
            // adds to the first one's row, and both change one row.
            shoppingCart.CartGuid = "33333333-333333333";
            shoppingCart.Quatity = 1;
            ShoppingCartDal cartDal = new ShoppingCartDal();
            int i = cartDal.InsertShoppingCart(shoppingCart);
            Assert.IsTrue(i > 0);
        }

        [Test]
        public void TestInsertShoppingCart4()
        {
            ShoppingCart shoppingCart = new ShoppingCart();
            shoppingCart.BookID = "5";
            shoppingCart.CartGuid = "33333333-333333333";
            shoppingCart.Quatity = 1;
            ShoppingCartDal cartDal = new ShoppingCartDal();
            int i = cartDal.InsertShoppingCart(shoppingCart);
            Assert.IsTrue(i > 0);
        }
        [Test]
        public void TestInsertShoppingCart5()
        {
            ShoppingCart shoppingCart = new ShoppingCart();
            shoppingCart.BookID = "5";
            // Each of these GUIDs is used by only one test. The first run creates a row, and later
            // runs add to the row left behind.
            shoppingCart.CartGuid = "555555555555-555555";
            shoppingCart.Quatity = 1;
            ShoppingCartDal cartDal = new ShoppingCartDal();
            int i = cartDal.InsertShoppingCart(shoppingCart);
            Assert.IsTrue(i > 0);
        }
        [Test]
        public void TestInsertShoppingCart6()
        {
            ShoppingCart shoppingCart = new ShoppingCart();
            shoppingCart.BookID = "5";
            shoppingCart.CartGuid = "6666666666666-666666";
            shoppingCart.Quatity = 1;
            ShoppingCartDal cartDal = new ShoppingCartDal();
            int i = cartDal.InsertShoppingCart(shoppingCart);
            Assert.IsTrue(i > 0);
        }
        [Test]
        public void TestInsertShoppingCart7()
        {
            ShoppingCart shoppingCart = new ShoppingCart();
            shoppingCart.BookID = "4";
            shoppingCart.CartGuid = "777777777777-7777777";
            shoppingCart.Quatity = 1;
            ShoppingCartDal cartDal = new ShoppingCartDal();
            int i = cartDal.InsertShoppingCart(shoppingCart);
            Assert.IsTrue(i > 0);
        }
        [Test]
        public void TestInsertShoppingCart8()
        {
            ShoppingCart shoppingCart = new ShoppingCart();
            shoppingCart.BookID = "5";
            shoppingCart.CartGuid = "888888888888-8888888";
            shoppingCart.Quatity = 1;
            ShoppingCartDal cartDal = new ShoppingCartDal();
            int i = cartDal.InsertShoppingCart(shoppingCart);
            Assert.IsTrue(i > 0);
        }
        [Test]
        public void TestInsertShoppingCartSameBook()
        {
            ShoppingCart shoppingCart = new ShoppingCart();
            shoppingCart.BookID = "3";
            // A fresh GUID means the cart is empty before the first insert, so the row count and
            // quantity below come only from these two calls.
            shoppingCart.CartGuid = System.Guid.NewGuid().ToString();
            shoppingCart.Quatity = 1;
            ShoppingCartDal cartDal = new ShoppingCartDal();
            cartDal.InsertShoppingCart(shoppingCart);
            cartDal.InsertShoppingCart(shoppingCart);
            // The same book twice in one cart is one row holding both quantities.
            DataSet dataSet = cartDal.SelectShoppingCartByCartGuid(shoppingCart.CartGuid);
            Assert.AreEqual(1, dataSet.Tables[0].Rows.Count);
            // A quantity of 1 added twice means the merged row must hold 1 + 1 = 2.
            Assert.AreEqual(2, dataSet.Tables[0].Rows[0]["Quatity"]);
        }
        [Test]
        public void TestSelectShoppingCartByCartGuid()
        {
            ShoppingCartDal cartDal = new ShoppingCartDal();
            // The check is for an exact count, so a different book inserted under this GUID by any
            // test would break it.
            DataSet dataSet=cartDal.SelectShoppingCartByCartGuid("sadfsdfs9-23423-23423");
            // The test rows hold two books under this GUID; inserting either again adds to its row.
            Assert.IsTrue(dataSet.Tables[0].Rows.Count==2);
        }
        [Test]
        public void TestUpdateShoppingCart()
        {
            // Only the total count is asserted, so the order of the items in the list does not
            // matter.
            IList<ShoppingCart> cartList =new List<ShoppingCart>();
            ShoppingCart shoppCart=new ShoppingCart();
            // CartIDs 23 and 24 must already exist. The assertion expects one affected row per
            // list item, so two items give 2.
            shoppCart.CartID = 23;
            shoppCart.Quatity = 10;
            cartList.Add(shoppCart);

            ShoppingCart shoppCart2 = new ShoppingCart();
            shoppCart2.CartID= 24;
            shoppCart2.Quatity = 10;
            cartList.Add(shoppCart2);

            ShoppingCartDal cartDal = new ShoppingCartDal();
            // Each item sets a quantity of 10 on its CartID. If either id is missing, the count
            // drops below 2.
            int i=cartDal.UpdateShoppingCart(cartList);
            Assert.IsTrue(i==2);           
        }
        [Test]
        public void TestDeleteShoppingCartByCartID()
        {
            ShoppingCartDal cart = new ShoppingCartDal();
            // The row is added first and found by its new GUID, so each run deletes one.
            ShoppingCart shoppingCart = new ShoppingCart();
            shoppingCart.BookID = "9";
            shoppingCart.CartGuid = System.Guid.NewGuid().ToString();
            shoppingCart.Quatity = 1;
            cart.InsertShoppingCart(shoppingCart);
            // Rows[0] is the row just inserted, because no other test uses this run's GUID. Its
            // CartID is cast to int for the delete by id.
            int i=cart.DeleteShoppingCartByCartID((int)cart.SelectShoppingCartByCartGuid(shoppingCart.CartGuid).Tables[0].Rows[0]["CartID"]);
            Assert.IsTrue(i>0);
        }
        [Test]
        public void DeleteShoppingCartByCartGuid()
        {
            ShoppingCartDal cartDal = new ShoppingCartDal();
            // The cart is filled first, so each run has a row to delete.
            ShoppingCart shoppingCart = new ShoppingCart();
            shoppingCart.BookID = "10";
            shoppingCart.CartGuid = "00000000-0000-0000-0000-000000000000";
            shoppingCart.Quatity = 1;
            cartDal.InsertShoppingCart(shoppingCart);
            // This GUID is kept across runs, but the insert above always leaves at least one row
            // under it, so the delete has something to remove.
            int i=cartDal.DeleteShoppingCartByCartGuid("00000000-0000-0000-0000-000000000000");
            Assert.IsTrue(i>0);
        }
    }
}
