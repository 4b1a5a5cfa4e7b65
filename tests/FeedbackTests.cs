/*
 * Runs the site's feedback functions end to end by posting from Browser sessions to PostHandle.
 * Each test gets a fresh database, which the Site base constructor builds before this constructor
 * runs. The constructor registers admin and bob and has bob post one feedback, so every test
 * starts with that single row and can address it as ID 1. Each Browser keeps its own session, so
 * which browser posts decides whose view and rights a call is checked under.
 */
using Xunit;

namespace Tests
{
    public class FeedbackTests : Site
    {
        private readonly Browser admin;
        private readonly Browser bob;

        public FeedbackTests()
        {
            admin = Browser.Registered("admin");
            bob = Browser.Registered("bob");
            // The fresh database is empty, so bob's feedback here becomes the first row, and the
            // tests below rely on it being ID 1.
            Assert.True((bool)bob.Data("ffs02", "{'FD_Subject':'Delivery','FD_Content':'When?'}"));
        }

        [Fact]
        public void CustomerSeesOwnFeedbacksAndOneWithItsAuthor()
        {
            Browser ann = Browser.Registered("ann");
            Assert.True((bool)ann.Data("ffs02", "{'FD_Subject':'Colours','FD_Content':'Red?'}"));

            // bob's ffg04 list holds only his own row, even though ann has just posted one. ann
            // reading ID 1 through ffg05 still gets bob's row, joined with his name as C_Name.
            Assert.Equal("Delivery", (string)Assert.Single(bob.Data("ffg04", "{}")["Rows"])["FD_Subject"]);
            var one = Assert.Single(ann.Data("ffg05", "1"));
            Assert.Equal("bob", (string)one["C_Name"]);
            Assert.Equal("When?", (string)one["FD_Content"]);
        }

        [Fact]
        public void SaveReplyNeedsAFeedbackAndUpdatesItsTime()
        {
            System.DateTime before = (System.DateTime)bob.Data("ffg04", "{}")["Rows"][0]["FD_UpdateTime"];

            // An FD_ID of 0 matches no feedback, so the reply is answered false. The reply to ID 1
            // must then move that feedback's FD_UpdateTime past the value read before.
            Assert.False((bool)bob.Data("ffrs06", "{'FD_ID':0,'FDR_Content':'lost'}"));
            Assert.True((bool)admin.Data("ffrs06", "{'FD_ID':1,'FDR_Content':'Tomorrow'}"));

            Assert.True((System.DateTime)bob.Data("ffg04", "{}")["Rows"][0]["FD_UpdateTime"] > before);
            var reply = Assert.Single(bob.Data("ffrg07", "{'Where':'1'}")["Rows"]);
            Assert.Equal("Tomorrow", (string)reply["FDR_Content"]);
            Assert.Equal("admin", (string)reply["C_Name"]);
        }

        [Fact]
        public void AdminListsFeedbacksBySubjectWithAuthors()
        {
            Assert.True((bool)bob.Data("ffs02", "{'FD_Subject':'Prices','FD_Content':'How much?'}"));

            // Total counts both of bob's feedbacks. The condition 'deliv' still matches the
            // subject Delivery, so the subject filter matches parts of the subject regardless of
            // case.
            Assert.Equal(2, (int)admin.Data("ffs01", "{}")["Total"]);
            var row = Assert.Single(admin.Data("ffs01", "{'Condition':{'FD_Subject':'deliv'}}")["Rows"]);
            Assert.Equal("bob", (string)row["C_Name"]);
        }

        [Fact]
        public void DelReplyByIDAndDelByIDWithItsReplies()
        {
            admin.Data("ffrs06", "{'FD_ID':1,'FDR_Content':'one'}");
            bob.Data("ffrs06", "{'FD_ID':1,'FDR_Content':'two'}");

            // Reply 1 is admin's 'one', so only bob's 'two' remains after deleting it. Deleting
            // feedback 1 then also removes its replies, and a second delete of the same ID answers
            // false.
            Assert.True((bool)admin.Data("ffrd08", "1"));
            Assert.Equal("two", (string)Assert.Single(bob.Data("ffrg07", "{'Where':'1'}")["Rows"])["FDR_Content"]);

            Assert.True((bool)admin.Data("ffd03", "1"));
            Assert.Equal(0, (int)admin.Data("ffs01", "{}")["Total"]);
            Assert.Equal(0, (int)bob.Data("ffrg07", "{'Where':'1'}")["Total"]);
            Assert.False((bool)admin.Data("ffd03", "1"));
        }
    }
}
