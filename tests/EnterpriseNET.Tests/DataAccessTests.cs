/*
 * Checks the data layer through business classes. Every Order field survives Add and LoadData,
 * including text with quotes and a DateTime. Null columns load as 0, "" and DateTime.MinValue. An
 * account holding quote characters matches no admin. A Cart2 read leaves the database usable for
 * an insert that follows it.
 */
using System;
using EnterpriseNET.BusinessLogicLayer;
using EnterpriseNET.DataAccessLayer;
using Xunit;

namespace EnterpriseNET.Tests
{
    /// <summary>
    /// The data access layer and its helpers, through the classes that use them.
    /// </summary>
    public class DataAccessTests : TestDatabase
    {
        [Fact]
        public void AddedRowComesBackWithEveryFieldAndMissingIDIsNotFound()
        {
            // The time has no fractional seconds, so the value read back can be compared exactly.
            DateTime time = new DateTime(2024, 5, 6, 7, 8, 9);
            // The apostrophes in the subject travel as a bound value and must come back unchanged.
            new Order().Add(Row("OrderSubject", "O'Brien's order", "OrderDesc", "desc", "CompanyName", "co", "Manager", "m",
                "Address", "a", "ZipCode", "z", "Tel", "t", "Fax", "f", "Mobile", "mo", "WebSite", "w", "Email", "e", "AddTime", time));
            Order order = new Order();
            order.LoadData(1);
            Assert.True(order.exist);
            Assert.Equal(new object[] { 1, "O'Brien's order", "desc", "co", "m", "a", "z", "t", "f", "mo", "w", "e", time },
                new object[] { order.orderID, order.orderSubject, order.orderDesc, order.companyName, order.manager, order.address,
                    order.zipCode, order.tel, order.fax, order.mobile, order.webSite, order.email, order.addTime });

            // No order with ID 2 was added, so exist must turn false.
            order.LoadData(2);
            Assert.False(order.exist);
        }

        [Fact]
        public void NullColumnsComeBackAsZeroEmptyAndMinValue()
        {
            // Only the title is given, so every other column except AddTime stays null.
            new News().Add(Row("NewsTitle", "only a title"));
            News news = new News();
            news.LoadData(1);
            Assert.Equal("only a title", news.newsTitle);
            Assert.Equal(0, news.classID);
            Assert.Equal("", news.newsContent);
            Assert.Equal(DateTime.MinValue, news.releaseTime);
            // AddTime was not given, yet it is expected to be filled with the current time.
            Assert.True(news.addTime > DateTime.Now.AddMinutes(-5));
        }

        [Fact]
        public void AdminAccountWithQuoteFindsNothing()
        {
            new Database().Insert("lanmelin_Admins", Row("AdminAccount", "admin", "AdminPassword", "secret"));
            Admin admin = new Admin();
            // Pasted unquoted into SQL, this text would match every row; the test expects no admin
            // to be found.
            admin.LoadData("x' or '1'='1");
            Assert.False(admin.Exist);
        }

        [Fact]
        public void CartReaderLeavesTheDatabaseFreeForTheNextWrite()
        {
            Cart2 cart = new Cart2();
            cart.Add(Row("MemberID", 7, "ProductID", 3, "Amount", 2));
            cart.Add(Row("MemberID", 7, "ProductID", 4, "Amount", 1));
            // LoadData reads through a reader. The Add straight after it must still succeed, so
            // the read has to release its connection.
            cart.LoadData(7);
            cart.Add(Row("MemberID", 7, "ProductID", 5));

            Cart2 again = new Cart2();
            again.LoadData(7);
            // The products come back in insert order. The third row gave no Amount, so it loads as
            // 0.
            Assert.Equal(new object[] { 3, 4, 5 }, again.Products.ToArray());
            Assert.Equal(new object[] { 2, 1, 0 }, again.Amount.ToArray());

            Cart2 empty = new Cart2();
            // Member 8 has no cart rows, so Exist stays false.
            empty.LoadData(8);
            Assert.False(empty.Exist);
        }
    }
}
