/*
 * Tests user data access on a fresh database with three users whose openId and password are built
 * from their names. It covers sign-in by mail and password, lookups, update, paged search, counts,
 * the name and mail availability check, and delete.
 */
using System.Linq;
using IService;
using Model;
using Xunit;

namespace accessService.Tests
{
    public class UserTests : DbTest
    {
        private readonly IuserInfo users = new userInfoDAL();

        /// <summary>
        /// All users share QQ, avatar, birthday, sex 1, signature and user type 2; only name, mail,
        /// openId and password differ.
        /// </summary>
        private void Add(string name, string mail)
        {
            users.insert(new userInfo(0, name, mail, "10001", "tx.png", "1990-01-01", 1, "hello", "open-" + name, "pw-" + name, 2));
        }

        [Fact]
        public void Users_sign_in_are_found_listed_counted_checked_updated_and_deleted()
        {
            Add("alice", "alice@example.com");
            Add("bob", "bob@example.com");
            Add("malik", "malik@example.com");

            userInfo alice = users.getLoginUser("alice@example.com", "pw-alice");
            Assert.Equal(new object[] { 1, "alice", "alice@example.com", "10001", "tx.png", "1990-01-01", 1, "hello", "open-alice", "pw-alice", 2 },
                new object[] { alice.Id, alice.userName, alice.userMail, alice.userQQ, alice.userTX, alice.userBrithday, alice.userSex, alice.userQM, alice.userOpenId, alice.userPassword, alice.userType });
            // A wrong password yields a user with Id 0 rather than null.
            Assert.Equal(0, users.getLoginUser("alice@example.com", "pw-bob").Id);
            Assert.Equal("bob", users.getById(2).userName);
            Assert.Equal(3, users.getByOpenId("open-malik").Id);
            Assert.Equal(2, users.getByName("bob").Id);
            Assert.Equal(0, users.getByName("nobody").Id);

            alice.userMail = "alice@example.org";
            Assert.Equal(1, users.update(alice));
            Assert.Equal("alice@example.org", users.getById(1).userMail);

            Assert.Equal(new[] { 3, 2, 1 }, users.getAll(0, 10, "").Select(u => u.Id));
            // "li" matches alice and malik but not bob. A null or blank search filters nothing,
            // and page 1 of size 2 over 3,2,1 is [1].
            Assert.Equal(new[] { 3, 1 }, users.getAll(0, 10, "li").Select(u => u.Id));
            Assert.Equal(new[] { 1 }, users.getAll(1, 2, null).Select(u => u.Id));
            Assert.Equal(new[] { 1 }, users.getAll(1, 1, "li").Select(u => u.Id));
            Assert.Equal(3, users.getCount(" "));
            Assert.Equal(2, users.getCount("li"));

            // checkFit returns 1 when the value is taken: mode 0 checks user names and mode 1 mail
            // addresses, so a mail is not found as a name, nor a name as a mail.
            Assert.Equal(1, users.checkFit("bob", 0));
            Assert.Equal(0, users.checkFit("bob@example.com", 0));
            Assert.Equal(1, users.checkFit("bob@example.com", 1));
            Assert.Equal(0, users.checkFit("bob", 1));

            Assert.Equal(1, users.del(2));
            // After the delete, bob's name is free again.
            Assert.Equal(0, users.checkFit("bob", 0));
        }
    }
}
