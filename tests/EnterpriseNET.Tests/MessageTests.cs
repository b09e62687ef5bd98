/*
 * Runs Feedback, Guestbook, JoinIn and Order through the same cycle. Two rows are added, and the
 * list query is expected to return both, newest first. LoadData(1) fills the first row's fields,
 * and Update changes one column of that loaded row. After Delete, row 1 is gone and one row is
 * left in the list.
 */
using System;
using System.Data;
using EnterpriseNET.BusinessLogicLayer;
using Xunit;

namespace EnterpriseNET.Tests
{
    /// <summary>
    /// What visitors send in: feedback, guestbook entries, join-in requests and orders.
    /// </summary>
    public class MessageTests : TestDatabase
    {
        [Fact]
        public void FeedbackAddQueryLoadUpdateDelete()
        {
            Feedback feedback = new Feedback();
            // This row sets every field that is checked later. The second row sets only style and
            // name, so its other columns stay null.
            feedback.Add(Row("FBStyle", "advice", "FBContent", "More colours", "FBName", "Wang", "Email", "w@x.test", "ZipCode", "100000"));
            feedback.Add(Row("FBStyle", "complaint", "FBName", "Zhao"));

            DataView all = Feedback.QueryFeedback();
            // Zhao (ID 2) comes before Wang (ID 1), so the list is newest first.
            Assert.Equal(new object[] { 2, "Zhao", "Wang" }, new object[] { all.Count, all[0]["FBName"], all[1]["FBName"] });

            feedback.LoadData(1);
            Assert.True(feedback.exist);
            Assert.Equal(new object[] { "advice", "More colours", "Wang", "w@x.test", "100000" },
                new object[] { feedback.fBStyle, feedback.fBContent, feedback.fBName, feedback.email, feedback.zipCode });
            // Update has no ID argument and is expected to change the row loaded at ID 1.
            feedback.Update(Row("FBContent", "More sizes"));
            feedback.LoadData(1);
            Assert.Equal("More sizes", feedback.fBContent);
            // After Delete, reloading ID 1 must clear exist, and the list keeps only Zhao.
            feedback.Delete();
            feedback.LoadData(1);
            Assert.False(feedback.exist);
            Assert.Single(Feedback.QueryFeedback());
        }

        [Fact]
        public void GuestbookAddQueryLoadUpdateDelete()
        {
            Guestbook guestbook = new Guestbook();
            // Only the first entry sets Sex, WebSite and GuestContent; Liu sets just a name and
            // phone.
            guestbook.Add(Row("GuestName", "Chen", "Sex", "F", "Tel", "123", "WebSite", "chen.test", "GuestContent", "Nice site"));
            guestbook.Add(Row("GuestName", "Liu", "Tel", "456"));

            DataView all = Guestbook.QueryGuestBook();
            // Liu (ID 2) is expected first, ahead of Chen.
            Assert.Equal(new object[] { 2, "Liu", "Chen" }, new object[] { all.Count, all[0]["GuestName"], all[1]["GuestName"] });

            guestbook.LoadData(1);
            Assert.True(guestbook.exist);
            Assert.Equal(new object[] { "Chen", "F", "123", "chen.test", "Nice site" },
                new object[] { guestbook.guestName, guestbook.sex, guestbook.tel, guestbook.webSite, guestbook.guestContent });
            // GuestContent of entry 1 changes from Nice site to Very nice.
            guestbook.Update(Row("GuestContent", "Very nice"));
            guestbook.LoadData(1);
            Assert.Equal("Very nice", guestbook.guestContent);
            guestbook.Delete();
            guestbook.LoadData(1);
            Assert.False(guestbook.exist);
            Assert.Single(Guestbook.QueryGuestBook());
        }

        [Fact]
        public void JoinInAddQueryLoadUpdateDelete()
        {
            JoinIn joinIn = new JoinIn();
            // The MSN column is read back through the field spelled mSN.
            joinIn.Add(Row("UserName", "sun", "MSN", "sun@msn.test", "Skype", "sun.s", "CompanyNum", "C-1", "Contactor", "Sun", "Address", "Road 1"));
            joinIn.Add(Row("UserName", "zhou"));

            DataView all = JoinIn.QueryJoinIn();
            // zhou (ID 2) is expected first, ahead of sun.
            Assert.Equal(new object[] { 2, "zhou", "sun" }, new object[] { all.Count, all[0]["UserName"], all[1]["UserName"] });

            joinIn.LoadData(1);
            Assert.True(joinIn.exist);
            Assert.Equal(new object[] { "sun", "sun@msn.test", "sun.s", "C-1", "Sun", "Road 1" },
                new object[] { joinIn.userName, joinIn.mSN, joinIn.skype, joinIn.companyNum, joinIn.contactor, joinIn.address });
            // Only Address changes, from Road 1 to Road 2, on the row loaded at ID 1.
            joinIn.Update(Row("Address", "Road 2"));
            joinIn.LoadData(1);
            Assert.Equal("Road 2", joinIn.address);
            joinIn.Delete();
            joinIn.LoadData(1);
            Assert.False(joinIn.exist);
            Assert.Single(JoinIn.QueryJoinIn());
        }

        [Fact]
        public void OrderAddQueryLoadUpdateDelete()
        {
            Order order = new Order();
            // Each order sets only subject and manager; every other column stays null.
            order.Add(Row("OrderSubject", "100 lamps", "Manager", "Zhang"));
            order.Add(Row("OrderSubject", "5 desks", "Manager", "Ma"));

            DataView all = Order.QueryOrder();
            // 5 desks (ID 2) is expected first, ahead of 100 lamps.
            Assert.Equal(new object[] { 2, "5 desks", "100 lamps" }, new object[] { all.Count, all[0]["OrderSubject"], all[1]["OrderSubject"] });

            order.LoadData(1);
            // Zhang proves that row 1 is the first order added.
            Assert.Equal("Zhang", order.manager);
            // The loaded order's subject goes from 100 lamps to 200 lamps.
            order.Update(Row("OrderSubject", "200 lamps"));
            order.LoadData(1);
            Assert.Equal("200 lamps", order.orderSubject);
            order.Delete();
            order.LoadData(1);
            // After Delete, ID 1 no longer loads, and only 5 desks remains in the list.
            Assert.False(order.exist);
            Assert.Single(Order.QueryOrder());
        }
    }
}
