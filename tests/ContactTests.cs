/*
 * Checks that guests can leave messages and that a browser registered as "admin" can list, filter
 * and delete them.
 */
using Xunit;

namespace Tests
{
    public class ContactTests : Site
    {
        [Fact]
        public void GuestsMessagesListNewestFirstBySubject()
        {
            Browser guest = new Browser();
            Assert.True((bool)guest.Data("fcts02", "{'CT_Name':'ann','CT_Email':'a@mail','CT_Suject':'Hello there','CT_Message':'hi'}"));
            Assert.True((bool)guest.Data("fcts02", "{'CT_Name':'bob','CT_Suject':'Prices','CT_Message':'how much'}"));
            Browser admin = Browser.Registered("admin");

            var all = admin.Data("fcts01", "{'PageIndex':1,'PageSize':10}");
            Assert.Equal(2, (int)all["Total"]);
            // The message posted second, "Prices", comes first.
            Assert.Equal("Prices", (string)all["Rows"][0]["CT_Suject"]);
            // The condition 'hello' matches "Hello there" despite the different case.
            Assert.Equal("ann", (string)Assert.Single(admin.Data("fcts01", "{'Condition':{'CT_Suject':'hello'}}")["Rows"])["CT_Name"]);
        }

        [Fact]
        public void DelByIDDeletesThoseMessages()
        {
            for (int i = 0; i < 3; i++)
                new Browser().Data("fcts02", "{'CT_Name':'n" + i + "','CT_Suject':'s','CT_Message':'m'}");
            Browser admin = Browser.Registered("admin");

            Assert.True((bool)admin.Data("fctd03", "1,3"));
            // The messages get keys 1 to 3 in posting order, so deleting "1,3" leaves only n1.
            Assert.Equal("n1", (string)Assert.Single(admin.Data("fcts01", "{}")["Rows"])["CT_Name"]);
            // An empty id list answers false.
            Assert.False((bool)admin.Data("fctd03", ""));
        }
    }
}
