/*
 * Runs the order functions: bob places orders, admin changes their state and deletes them, and
 * another customer sees none of bob's orders. An order posted with O_DocPath answers a path
 * relative to the Upload folder, and the delete test writes a document file there itself. That
 * file lets the test check that deleting the order also removes the document from disk.
 */
using System.IO;
using Xunit;

namespace Tests
{
    public class OrderTests : Site
    {
        private readonly Browser admin;
        private readonly Browser bob;

        public OrderTests()
        {
            admin = Browser.Registered("admin");
            bob = Browser.Registered("bob");
        }

        [Fact]
        public void SaveEntityAnswersTheDocumentsPathAndCustomerSeesOwnOrders()
        {
            Assert.True((bool)bob.Data("fos02", "{'O_Content':'ten cups'}"));
            // With O_DocPath the answer is a path such as Orders\<name>.doc instead of true. The
            // stored name differs from spec.doc but keeps its extension. fog05 later returns that
            // stored name as O_DocPath and the original name as O_DocName.
            string path = (string)bob.Data("fos02", "{'O_Content':'as attached','O_DocPath':'spec.doc'}");
            Assert.Matches(@"^Orders\\[^\\]+\.doc$", path);

            Assert.Equal(2, (int)bob.Data("fog04", "{}")["Total"]);
            Assert.Equal(0, (int)Browser.Registered("ann").Data("fog04", "{}")["Total"]);
            // Order 2 is bob's second post, the one carrying the document.
            var order = Assert.Single(bob.Data("fog05", "2"));
            Assert.Equal("bob", (string)order["C_Name"]);
            Assert.Equal("spec.doc", (string)order["O_DocName"]);
            Assert.Equal(path.Substring("Orders\\".Length), (string)order["O_DocPath"]);
        }

        [Fact]
        public void UpdateOrderStateAndAdminListByStateCompletionAndCustomer()
        {
            bob.Data("fos02", "{'O_Content':'one'}");
            bob.Data("fos02", "{'O_Content':'two'}");

            // Order 1 becomes complete with state shipped, so filtering on incomplete orders
            // leaves only 'two'. The combined condition shows that state and customer name both
            // match on parts of the value, 'ship' and 'bo'.
            Assert.True((bool)admin.Data("fou06", "{'O_ID':1,'O_State':'shipped','O_IsComplete':true}"));
            Assert.Equal("two", (string)Assert.Single(admin.Data("fos01", "{'Condition':{'O_IsComplete':false}}")["Rows"])["O_Content"]);
            var done = Assert.Single(admin.Data("fos01", "{'Condition':{'O_IsComplete':true,'O_State':'ship','C_Name':'bo'}}")["Rows"]);
            Assert.Equal("one", (string)done["O_Content"]);
            Assert.Equal("bob", (string)done["C_Name"]);
            Assert.Equal(0, (int)admin.Data("fos01", "{'Condition':{'C_Name':'ann'}}")["Total"]);
        }

        [Fact]
        public void DelByIDDeletesTheOrderAndItsDocument()
        {
            // The answer uses backslashes, so they are turned into this platform's separator
            // before the path is joined to Upload. The file is written here, as the page's upload
            // would, so the delete has something to remove.
            string file = Path.Combine(Upload, ((string)bob.Data("fos02", "{'O_Content':'x','O_DocPath':'a.doc'}")).Replace('\\', Path.DirectorySeparatorChar));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "document");

            Assert.True((bool)admin.Data("fod03", "1"));
            Assert.False(File.Exists(file));
            Assert.Equal(0, (int)bob.Data("fog04", "{}")["Total"]);
            // Deleting the same ID again answers false.
            Assert.False((bool)admin.Data("fod03", "1"));
        }
    }
}
