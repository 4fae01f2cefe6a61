using System.Linq;
using FenvaDor.Model.Entities;
using FenvaDor.Singletons;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    public class UserServiceTests
    {
        [Fact]
        public void CustomerRegistersReadsAndChangesDetailsAndPasswordAndDeletesAFavourite()
        {
            TestHost.Start();
            var here = Device.Instance.LastKnownLocation;
            var newcomer = new CustomerDetailsMain { FirstName = "Eve", LastName = "Hart", Email = "eve@example.com", ContactNumber = "0400777888" };

            Assert.True(TestHost.OnMain(() => App.UserService.RegisterUserAsync(newcomer, "secret5", here)).Header.Success);
            Assert.Equal("A customer with this email is already registered.", TestHost.OnMain(() => App.UserService.RegisterUserAsync(newcomer, "secret5", here)).Header.ErrorText);
            Assert.Equal("C1003", TestHost.Backend.State.CustomerByEmail("eve@example.com").Customer.CustomerID);

            SessionTests.LogIn();
            Assert.True(TestHost.OnMain(() => App.UserService.GetUserDetailsAsync(here, null)).Header.Success);
            var details = Device.Instance.LoginResponse.Customer;
            details.ContactNumber = "0499000111";
            var changed = TestHost.OnMain(() => App.UserService.ModifyUserDetailsAsync(here, details, null));
            Assert.Equal(("0499000111", "Your details have been updated."), (changed.Data.Customer.ContactNumber, changed.Data.Message));
            details.Email = "eve@example.com";
            Assert.False(TestHost.OnMain(() => App.UserService.ModifyUserDetailsAsync(here, details, null)).Header.Success);

            Assert.Equal("The current password is not correct.", TestHost.OnMain(() => App.UserService.ChangeUserPasswordAsync(here, "alice@example.com", "wrong", "secret2", null)).Header.ErrorText);
            Assert.True(TestHost.OnMain(() => App.UserService.ChangeUserPasswordAsync(here, "alice@example.com", "secret1", "secret2", null)).Header.Success);
            Assert.True(SessionTests.LogIn("alice@example.com", "secret2").Header.Success);

            var sent = TestHost.OnMain(() => App.UserService.RequestForgottenPassword(here, "alice@example.com", null));
            Assert.Equal("A password reset email has been sent to alice@example.com.", sent.Data.message);
            Assert.Equal(new[] { "alice@example.com" }, TestHost.Backend.State.SentPasswordEmails);
            Assert.False(TestHost.OnMain(() => App.UserService.RequestForgottenPassword(here, "nobody@example.com", null)).Header.Success);

            Assert.True(TestHost.OnMain(() => App.UserService.DeleteFavouriteAsync(here, "F1", null)).Header.Success);
            Assert.Empty(TestHost.OnMain(() => App.UserService.GetFavouriteLocationsAsync(here, null, null)).Data.Favourites.Data);
            Assert.Equal("The favourite is not known.", TestHost.OnMain(() => App.UserService.DeleteFavouriteAsync(here, "F1", null)).Header.ErrorText);
        }
    }
}
