/*
 * Runs the product functions as admin and as guests. Saving a product answers a photo path under
 * Products, and Save writes a file at that path in the Upload folder, as the page's upload would,
 * so later saves and deletes can be checked against the disk. Guests listing through fpg06 see
 * only enabled products. Admin's fps02 lists all products and filters on enablement, name and
 * type.
 */
using System.IO;
using Xunit;

namespace Tests
{
    public class ProductTests : Site
    {
        private readonly Browser admin;

        public ProductTests()
        {
            admin = Browser.Registered("admin");
        }

        /// <summary>
        /// Saves the product and puts a photo where the answer says, as the page's upload would; answers the photo's file
        /// </summary>
        private string Save(string product)
        {
            // The answer is a backslash path relative to Upload, turned into this platform's
            // separator. The directory and file created here let callers check whether later calls
            // keep or remove the photo.
            string path = (string)admin.Data("fps03", product);
            string file = Path.Combine(Upload, path.Replace('\\', Path.DirectorySeparatorChar));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "photo");
            return file;
        }

        [Fact]
        public void SaveProductAnswersThePhotoPathAndKeepsOrReplacesTheOldPhoto()
        {
            // Only the extension of the client path is kept, so C:\my\cup.jpg yields Products\<new
            // name>.jpg.
            string path = (string)admin.Data("fps03", "{'P_Name':'Cup','P_Enabled':true,'P_PhotoPath':'C:\\\\my\\\\cup.jpg'}");
            Assert.Matches(@"^Products\\[^\\]+\.jpg$", path);
            string name = path.Substring("Products\\".Length);
            // Saving ID 1 with OldPath naming its current photo and a new photo of the same
            // extension answers that same name. The new upload therefore lands on the old file's
            // place.
            string file = Save("{'P_ID':1,'P_Name':'Cup','P_PhotoPath':'other.jpg','OldPath':'" + name + "'}");
            Assert.Equal(name, Path.GetFileName(file));

            // A different extension gives a new .png name and removes the old .jpg file. fpg04
            // then reports the new name as P_PhotoPath.
            string png = (string)admin.Data("fps03", "{'P_ID':1,'P_Name':'Cup','P_PhotoPath':'cup.png','OldPath':'" + name + "'}");
            Assert.EndsWith(".png", png);
            Assert.False(File.Exists(file));
            Assert.Equal(png.Substring("Products\\".Length), (string)Assert.Single(admin.Data("fpg04", "1"))["P_PhotoPath"]);

            string other = Save("{'P_Name':'Mug','P_PhotoPath':'mug.jpg'}");
            // OldPath here names Mug's photo, not product 1's, and Mug's file stays on disk.
            admin.Data("fps03", "{'P_ID':1,'P_Name':'Cup','P_PhotoPath':'cup.gif','OldPath':'" + Path.GetFileName(other) + "'}");
            Assert.True(File.Exists(other));
        }

        [Fact]
        public void ProductListsShowOnlyEnabledToThePublicAndFilter()
        {
            Save("{'P_Name':'Cup','P_Type':2,'P_Enabled':true,'P_PhotoPath':'a.jpg'}");
            Save("{'P_Name':'Mug','P_Type':1,'P_Enabled':true,'P_PhotoPath':'b.jpg'}");
            Save("{'P_Name':'Old cup','P_Type':2,'P_Enabled':false,'P_PhotoPath':'c.jpg'}");
            Browser guest = new Browser();

            // A guest sees two of the three products, because Old cup is disabled. The type 2
            // filter leaves only Cup, and 'MU' matches Mug regardless of case.
            Assert.Equal(2, (int)guest.Data("fpg06", "{}")["Total"]);
            Assert.Equal("Cup", (string)Assert.Single(guest.Data("fpg06", "{'Condition':{'P_Type':2}}")["Rows"])["P_Name"]);
            Assert.Equal("Mug", (string)Assert.Single(guest.Data("fpg06", "{'Condition':{'P_Name':'MU'}}")["Rows"])["P_Name"]);

            // Admin sees all three. Name 'cup' together with enabled true matches only Cup,
            // because Old cup is disabled.
            Assert.Equal(3, (int)admin.Data("fps02", "{}")["Total"]);
            Assert.Equal("Old cup", (string)Assert.Single(admin.Data("fps02", "{'Condition':{'P_Enabled':false}}")["Rows"])["P_Name"]);
            Assert.Equal("Cup", (string)Assert.Single(admin.Data("fps02", "{'Condition':{'P_Name':'cup','P_Enabled':true}}")["Rows"])["P_Name"]);
        }

        [Fact]
        public void GetProductByIDAndDelProductByIDWithItsPhoto()
        {
            string file = Save("{'P_Name':'Cup','P_Price':9.5,'P_Enabled':true,'P_PhotoPath':'a.jpg'}");
            // The JSON number 9.5 comes back to a guest as decimal 9.5.
            Assert.Equal(9.5m, (decimal)Assert.Single(new Browser().Data("fpg04", "1"))["P_Price"]);

            // Deleting ID 1 also removes the photo file. Afterwards fpg04 answers an empty list
            // and a repeated delete answers false.
            Assert.True((bool)admin.Data("fpd05", "1"));
            Assert.False(File.Exists(file));
            Assert.Empty(new Browser().Data("fpg04", "1"));
            Assert.False((bool)admin.Data("fpd05", "1"));
        }
    }
}
