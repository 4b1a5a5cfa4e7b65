using Xunit;

namespace Tests
{
    /// <summary>
    /// Checks that the customer list is filtered by name and state, split into pages, and that
    /// changing state by key affects login. The keys follow registration order from 1: admin 1, bob
    /// 2, bobby 3, carl 4.
    /// </summary>
    public class CustomerTests : Site
    {
        [Fact]
        public void SelectCustomerFiltersByNameAndStateAndPages()
        {
            Browser admin = Browser.Registered("admin");
            Browser.Registered("bob");
            Browser.Registered("bobby");
            Browser.Registered("carl");

            // 'BOB' matches bob and bobby, so Total is 2. Page 2 of size 1 skips one row and
            // leaves bobby.
            var page = admin.Data("fcus03", "{'PageIndex':2,'PageSize':1,'Condition':{'C_Name':'BOB'}}");
            Assert.Equal(2, (int)page["Total"]);
            Assert.Equal("bobby", (string)Assert.Single(page["Rows"])["C_Name"]);

            // Key 4 is carl, who then appears as the only customer with state 0.
            Assert.True((bool)admin.Data("fcuu04", "{'state':0,'ids':'4'}"));
            var disabled = admin.Data("fcus03", "{'PageIndex':1,'PageSize':10,'Condition':{'C_State':0}}");
            Assert.Equal("carl", (string)Assert.Single(disabled["Rows"])["C_Name"]);
        }

        [Fact]
        public void SetStateByIDsDisablesCustomersWhoThenCannotLogIn()
        {
            Browser admin = Browser.Registered("admin");
            Browser.Registered("bob");
            Browser.Registered("carl");

            Assert.True((bool)admin.Data("fcuu04", "{'state':0,'ids':'2,3'}"));
            Assert.False((bool)new Browser().Data("fcul02", "{'C_Name':'bob','C_Password':'pw'}"));
            Assert.False((bool)new Browser().Data("fcul02", "{'C_Name':'carl','C_Password':'pw'}"));
            // Setting state 0 again on a customer who already has it answers false.
            Assert.False((bool)admin.Data("fcuu04", "{'state':0,'ids':'2'}"));

            Assert.True((bool)admin.Data("fcuu04", "{'state':1,'ids':'2'}"));
            Assert.True((bool)new Browser().Data("fcul02", "{'C_Name':'bob','C_Password':'pw'}"));
        }

        [Fact]
        public void GetCustomerByIDAnswersThatCustomer()
        {
            Browser admin = Browser.Registered("admin");
            Browser.Registered("bob");

            // Key 2 is bob, the second browser registered.
            Assert.Equal("bob", (string)Assert.Single(admin.Data("fcug06", "2"))["C_Name"]);
        }
    }
}
