using FenvaDor.Model.Entities;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    /// <summary>Customer account calls.</summary>
    public class UserServiceTests
    {
        [Fact]
        public void CustomerRegistersReadsAndChangesDetailsAndPasswordAsksForAResetAndDeletesAFavourite()
        {
            TestHost.Start();
            var here = Device.Instance.LastKnownLocation;
            var newcomer = new CustomerDetailsMain { FirstName = "Eve", LastName = "Hart", Email = "eve@example.com", ContactNumber = "0400777888" };
            var registered = TestHost.OnMain(() => App.UserService.RegisterUserAsync(newcomer, "secret5", here)).Data.CustomerID;
            Assert.Equal(registered, TestHost.Backend.State.CustomerByEmail("eve@example.com").Customer.CustomerID);

            TestHost.LogIn();
            var details = TestHost.OnMain(() => App.UserService.GetUserDetailsAsync(here, null)).Data.Customer;
            Assert.Equal(("C1001", "alice@example.com"), (details.CustomerID, details.Email));
            details.ContactNumber = "0499000111";
            var changed = TestHost.OnMain(() => App.UserService.ModifyUserDetailsAsync(here, details, null));
            Assert.Equal(("0499000111", "Your details have been updated."), (changed.Data.Customer.ContactNumber, changed.Data.Message));

            Assert.Equal("The current password is not correct.", TestHost.OnMain(() => App.UserService.ChangeUserPasswordAsync(here, "alice@example.com", "wrong", "secret2", null)).Header.ErrorText);
            Assert.True(TestHost.OnMain(() => App.UserService.ChangeUserPasswordAsync(here, "alice@example.com", "secret1", "secret2", null)).Header.Success);
            Assert.Equal("secret2", TestHost.Backend.State.CustomerByEmail("alice@example.com").Password);

            var sent = TestHost.OnMain(() => App.UserService.RequestForgottenPassword(here, "alice@example.com", null));
            Assert.Equal("A password reset email has been sent to alice@example.com.", sent.Data.message);
            Assert.Equal(new[] { "alice@example.com" }, TestHost.Backend.State.SentPasswordEmails);

            Assert.True(TestHost.OnMain(() => App.UserService.DeleteFavouriteAsync(here, "F1", null, Device.Instance.HomeSystemURL)).Header.Success);
            // An empty list afterwards means F1 was alice's only seeded favourite.
            Assert.Empty(TestHost.Backend.State.Seed.CustomerData["C1001"].Favourites);
        }
    }
}
