/*
 * Checks that Admin and Member rows load by account or ID, change through instance and static
 * Update, and disappear through Delete. It also checks that Encrypt.DecryptString with the same
 * key restores what EncryptString produced, for mixed ASCII and Chinese text and for a short
 * string with a one-letter key.
 */
using System;
using EnterpriseNET.BusinessLogicLayer;
using EnterpriseNET.CommonComponent;
using EnterpriseNET.DataAccessLayer;
using Xunit;

namespace EnterpriseNET.Tests
{
    /// <summary>
    /// Administrators, members and the encryption their passwords may use.
    /// </summary>
    public class MemberTests : TestDatabase
    {
        [Fact]
        public void AdminLoadsByAccountAndUpdatesPassword()
        {
            Database data = new Database();
            // The admins are inserted straight into lanmelin_Admins; boss becomes AdminID 1.
            data.Insert("lanmelin_Admins", Row("AdminAccount", "boss", "AdminPassword", "old", "AdminLevel", 9, "AdminDescription", "chief"));
            data.Insert("lanmelin_Admins", Row("AdminAccount", "clerk", "AdminPassword", "pw", "AdminLevel", 1));
            Admin admin = new Admin();
            admin.LoadData("boss");
            Assert.True(admin.Exist);
            Assert.Equal(new object[] { 1, "boss", "old", 9, "chief" },
                new object[] { admin.AdminID, admin.AdminAccount, admin.AdminPassword, admin.AdminLevel, admin.AdminDescription });

            // The static Update takes a where clause that carries its own keyword, built here from
            // the ID just loaded.
            Admin.Update(Row("AdminPassword", "new"), "where AdminID = " + admin.AdminID);
            admin.LoadData("boss");
            Assert.Equal("new", admin.AdminPassword);
            // A failed lookup must reset Exist to false on an object that loaded a row before.
            admin.LoadData("nobody");
            Assert.False(admin.Exist);
        }

        [Fact]
        public void EncryptChangesAStringAndDecryptGivesItBack()
        {
            // The ciphertext only has to differ from the input; the next line checks that
            // decrypting it restores the text exactly.
            string secret = Encrypt.EncryptString("Hello 你好", "key1");
            Assert.NotEqual("Hello 你好", secret);
            Assert.Equal("Hello 你好", Encrypt.DecryptString(secret, "key1"));
            Assert.Equal("ba", Encrypt.DecryptString(Encrypt.EncryptString("ba", "a"), "a"));
        }

        [Fact]
        public void MemberAddLoadQueryUpdateDelete()
        {
            Member member = new Member();
            // The account holds a quote, and LoadData(string) must still find it afterwards.
            member.Add(Row("MemberAccount", "o'neil", "MemberPassword", "pw", "CompanyName", "Acme", "Email", "o@acme.test", "CheckState", 0));
            member.Add(Row("MemberAccount", "li", "MemberPassword", "pw2", "CompanyName", "Li Ltd", "CheckState", 0));

            member.LoadData("o'neil");
            Assert.True(member.Exist);
            Assert.Equal(1, member.MemberID);
            Assert.Equal("o@acme.test", member.Email);
            // The int overload loads by MemberID, so ID 2 is li.
            member.LoadData(2);
            Assert.Equal("li", member.MemberAccount);
            Assert.Equal("Li Ltd", member.CompanyName);

            // QueryMembers is expected to list the newest first: li (ID 2) before o'neil (ID 1).
            Assert.Equal(new object[] { "li", "o'neil" },
                new object[] { Member.QueryMembers()[0]["MemberAccount"], Member.QueryMembers()[1]["MemberAccount"] });

            // The instance Update changes member 2, the row loaded last, and the static one
            // changes only member 1. The checks below confirm that neither change leaks into the
            // other row.
            member.Update(Row("Tel", "555"));
            Member.Update(Row("CheckState", 1), "where MemberID = 1");
            member.LoadData(2);
            Assert.Equal("555", member.Tel);
            Assert.Equal(0, member.CheckState);
            member.LoadData(1);
            Assert.Equal(1, member.CheckState);
            Assert.Equal("", member.Tel);

            // Delete removes member 1, the row loaded last, and leaves li alone in the list.
            member.Delete();
            member.LoadData(1);
            Assert.False(member.Exist);
            Assert.Single(Member.QueryMembers());
        }
    }
}
