/*
 * Drives account functions through their numbers from a Browser and checks Data and Error in each
 * JSON reply. The later logins with "pw" show that a registered browser uses that password.
 */
using Xunit;

namespace Tests
{
    public class AccountTests : Site
    {
        [Fact]
        public void RegisterLogsInAndRefusesTakenNameInAnyCase()
        {
            Browser bob = Browser.Registered("Bob");
            // Reading its own details right away shows that registering leaves the browser logged
            // in.
            Assert.Equal("Bob", (string)bob.Data("fcug05", "")[0]["C_Name"]);
            string saved = (string)new DataAccess.ModalAdapter<UIDevBll.M_Customer>(UIDevBll.M_Customer.Table).Select(UIDevBll.M_Customer.Table.C_Password).GetScalar();
            // The stored password column must not hold the plain text.
            Assert.NotEqual("pw", saved);

            // The name differs from "Bob" only in case, yet registration is refused with Data
            // false and error m001.
            var taken = new Browser().Post("fcur01", "{'C_Name':'bOB','C_Password':'x'}");
            Assert.False((bool)taken["Data"]);
            Assert.Equal("m001", (string)taken["Error"]);
        }

        [Fact]
        public void LoginTakesOnlyTheRightPassword()
        {
            Browser.Registered("bob");
            Browser browser = new Browser();

            Assert.False((bool)browser.Data("fcul02", "{'C_Name':'bob','C_Password':'wrong'}"));
            // After a failed login the browser still counts as a guest, so the member function
            // answers e002.
            Assert.Equal("e002", (string)browser.Post("fcug05", "")["Error"]);
            Assert.True((bool)browser.Data("fcul02", "{'C_Name':'bob','C_Password':'pw'}"));
            Assert.Equal("bob", (string)browser.Data("fcug05", "")[0]["C_Name"]);
        }

        [Fact]
        public void LogoutEndsTheSession()
        {
            Browser bob = Browser.Registered("bob");
            // Logging out answers true, and the same browser is then refused with e002.
            Assert.True((bool)bob.Data("fcul07", ""));
            Assert.Equal("e002", (string)bob.Post("fcug05", "")["Error"]);
        }

        [Fact]
        public void GetSelfInfAnswersOnlyOwnDetails()
        {
            Browser.Registered("ann");
            Browser bob = Browser.Registered("bob");

            var rows = bob.Data("fcug05", "");
            Assert.Single(rows);
            Assert.Equal("bob", (string)rows[0]["C_Name"]);
            // Only the caller's own row comes back, and its password column is null.
            Assert.Null(rows[0]["C_Password"]);
        }

        [Fact]
        public void SaveCustomerChangesOwnDetailsOnly()
        {
            Browser ann = Browser.Registered("ann");
            Browser bob = Browser.Registered("bob");

            // The body also sends C_Name "ann", yet bob's name stays "bob" and ann's email stays
            // unset.
            Assert.True((bool)bob.Data("fcus08", "{'C_Email':'bob@mail','C_Phone':'123','C_Name':'ann'}"));
            var mine = bob.Data("fcug05", "")[0];
            Assert.Equal("bob@mail", (string)mine["C_Email"]);
            Assert.Equal("bob", (string)mine["C_Name"]);
            Assert.Null((string)ann.Data("fcug05", "")[0]["C_Email"]);
        }

        [Fact]
        public void UpdatePasswordNeedsTheOldOne()
        {
            Browser bob = Browser.Registered("bob");

            var wrong = bob.Post("fcuu09", "{'OldPsd':'bad','C_Password':'new'}");
            Assert.False((bool)wrong["Data"]);
            // A wrong old password leaves the password unchanged: Data false and error m006.
            Assert.Equal("m006", (string)wrong["Error"]);
            Assert.True((bool)bob.Data("fcuu09", "{'OldPsd':'pw','C_Password':'new'}"));

            // After the change only the new password logs in.
            Assert.False((bool)new Browser().Data("fcul02", "{'C_Name':'bob','C_Password':'pw'}"));
            Assert.True((bool)new Browser().Data("fcul02", "{'C_Name':'bob','C_Password':'new'}"));
        }

        [Fact]
        public void UserBelowTheFunctionsRoleIsRefusedAndNothingRuns()
        {
            var guest = new Browser().Post("fcus03", "{}");
            // A refused call leaves Data null, since GetResponseData never runs.
            Assert.Null(((Newtonsoft.Json.Linq.JValue)guest["Data"]).Value);
            Assert.Equal("e002", (string)guest["Error"]);

            Browser bob = Browser.Registered("bob");
            Assert.Equal("e002", (string)bob.Post("fcuu04", "{'state':0,'ids':'1'}")["Error"]);
            // bob can still log in, which shows that the refused state change did not run.
            Assert.True((bool)new Browser().Data("fcul02", "{'C_Name':'bob','C_Password':'pw'}"));

            // An unknown function number has no function entry and gives e001.
            Assert.Equal("e001", (string)bob.Post("nosuch", "")["Error"]);
        }
    }
}
