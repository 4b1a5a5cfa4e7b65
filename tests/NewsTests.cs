/*
 * Runs the news functions through posts as admin and as a guest Browser that never logged in. Each
 * test starts on a fresh database, so news IDs run from 1 in the order Add posts the titles.
 */
using Xunit;

namespace Tests
{
    public class NewsTests : Site
    {
        private readonly Browser admin;

        public NewsTests()
        {
            admin = Browser.Registered("admin");
        }

        /// <summary>
        /// Saves each title in turn with fixed content and asserts every save succeeds, so the
        /// first title gets ID 1. The content key is spelled N_Centent, matching the field name the
        /// reads return.
        /// </summary>
        private void Add(params string[] titles)
        {
            foreach (string title in titles)
                Assert.True((bool)admin.Data("fns03", "{'N_Title':'" + title + "','N_Centent':'text'}"));
        }

        [Fact]
        public void SaveNewsAddsAndWithIDUpdates()
        {
            Add("one", "two");
            Assert.True((bool)admin.Data("fns03", "{'N_ID':1,'N_Title':'one again','N_Centent':'new text'}"));

            var news = Assert.Single(new Browser().Data("fng04", "1"));
            Assert.Equal("one again", (string)news["N_Title"]);
            Assert.Equal("new text", (string)news["N_Centent"]);
            Assert.Equal(2, (int)admin.Data("fns02", "{}")["Total"]);
        }

        [Fact]
        public void SelectNewsListsNewestFirst()
        {
            Add("one", "two", "three");

            // A guest's fns06 list puts the last added title first. With PageSize 2 and three
            // rows, page 1 holds three and two, and PageIndex 2 holds only one, while Total still
            // counts all three.
            Assert.Equal("three", (string)new Browser().Data("fns06", "")["Rows"][0]["N_Title"]);
            var page = admin.Data("fns02", "{'PageIndex':2,'PageSize':2}");
            Assert.Equal(3, (int)page["Total"]);
            Assert.Equal("one", (string)Assert.Single(page["Rows"])["N_Title"]);
        }

        [Fact]
        public void DelNewsByIDsDeletesThoseOnly()
        {
            Add("one", "two", "three");

            // An empty ID list deletes nothing and answers false. The list '1,3' removes 'one' and
            // 'three' and leaves only 'two'.
            Assert.False((bool)admin.Data("fnd05", ""));
            Assert.True((bool)admin.Data("fnd05", "1,3"));
            Assert.Equal("two", (string)Assert.Single(admin.Data("fns02", "{}")["Rows"])["N_Title"]);
        }
    }
}
