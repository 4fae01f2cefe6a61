/*
 * Covers password log-in, open-auth log-in, renewal of an expired session, push registration and
 * an unreachable server. Each test starts from TestHost.Start or TestHost.StartLoggedIn. Results
 * are read from the returned responses, from the SharedSession and Device singletons, from
 * isolated storage and from the backend's recorded state. Messages the app sends are caught with
 * TestHost.Listen, which collects each payload sent under a given message name.
 */
using System.Linq;
using System.Threading;
using FenvaDor.Model.Entities;
using FenvaDor.Singletons;
using FenvaDor.Utilities;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    /// <summary>Log in, Facebook log in, silent re-login and push registration.</summary>
    public class SessionTests
    {
        [Fact]
        public void LoginCachesTheSessionAndTheHomeScreenLoadsTheCustomersData()
        {
            TestHost.Start();
            var viewModel = TestHost.HomeScreen;
            Assert.False(viewModel.IsLoggedIn);

            var result = TestHost.LogIn();

            Assert.Equal(result.Data.SessionToken, SharedSession.Instance.LoginSessionToken);
            // The UserAuth entry is not present right after log-in, so the test waits up to 5000
            // ms for it before reading it.
            Assert.True(SpinWait.SpinUntil(() => IsolatedStorageManager<Authentication>.RetrieveFromIsolatedStorage("UserAuth") != null, 5000));
            Assert.Equal("alice@example.com", IsolatedStorageManager<Authentication>.RetrieveFromIsolatedStorage("UserAuth").IDValue1);
            // A logged-in home screen shows its logged-in container and hides the login layout.
            Assert.True(viewModel.IsLoggedIn && viewModel.ShowLoggedInContainer && !viewModel.ShowLoginLayout);
            var device = Device.Instance;
            Assert.Equal("C1001", device.CustomerDetails.CustomerID);
            // Log-in loads separate home and roaming preferences, each with its own fleet.
            Assert.Equal(("10", "30"), (device.DefaultHomePreferences.FleetID, device.DefaultRoamingPreferences.FleetID));
            Assert.Equal(new[] { "Home" }, FavouriteManager.Instance.GetFavouritesFromMemory().Select(f => f.Name));
            Assert.NotEmpty(device.RemarksResponseData.Remarks.Data.Pickup);
            Assert.Equal("CC1001", device.RegisteredHomeCreditCards.Single().Identifier);
        }

        [Fact]
        public void AWrongOrEmptyPasswordSendsTheServersText()
        {
            TestHost.Start();
            var failed = TestHost.Listen<string>("LoginFailed");

            Assert.False(TestHost.LogIn("alice@example.com", "wrong").Header.Success);
            // Bob signs in only through Facebook: he has no password.
            Assert.False(TestHost.LogIn("bob@example.com", "").Header.Success);

            // Both refusals forward the server's text unchanged through LoginFailed, including the
            // one with an empty password.
            Assert.Equal(new[] { "The user name or password is incorrect.", "The user name or password is incorrect." }, failed);
            // No login response is kept after a failed attempt.
            Assert.Null(SharedSession.Instance.LoginResponse);
            Assert.False(TestHost.HomeScreen.IsLoggedIn);
        }

        [Fact]
        public void OpenAuthLoginForAKnownIdentityElseAskToRegister()
        {
            TestHost.Start();
            var register = TestHost.Listen<CustomerDetails>("RegisterOpenAuthCustomer");

            // A provider id already tied to a customer logs that customer in.
            var known = TestHost.OnMain(() => Utils.DoOpenAuthLogin("fb-2002", "bob@example.com", "Bob", "Stone", null));
            Assert.True(known.Header.Success);
            Assert.Equal("C1002", SharedSession.Instance.LoginResponse.Customer.CustomerID);

            var unknown = TestHost.OnMain(() => Utils.DoOpenAuthLogin("fb-9999", "new@example.com", "New", "Person", null));
            Assert.False(unknown.Header.Success);
            // An unknown provider id fails the log-in and sends the customer details, carrying
            // that id, on for registration.
            Assert.Equal("fb-9999", register.Single().OAuthProviderUserID);
        }

        [Fact]
        public void AnExpiredSessionIsRenewedAndTheCallResentOnceAndNotWhenTheLoginFails()
        {
            TestHost.StartLoggedIn();
            var here = Device.Instance.LastKnownLocation;
            TestHost.Backend.State.ExpireSessions();

            // The expired token is renewed and the call is sent again, so the details arrive and
            // only one session exists afterwards.
            var details = TestHost.OnMain(() => App.UserService.GetUserDetailsAsync(here, null));

            Assert.Equal("C1001", details.Data.Customer.CustomerID);
            Assert.Single(TestHost.Backend.State.Sessions);
            TestHost.Backend.State.ExpireSessions();
            // With the stored password changed, the renewal cannot log in again, and the call
            // returns the invalid-session error code.
            TestHost.Backend.State.Seed.Customers.First().Password = "changed";
            Assert.Equal((int)Model.Common.Enums.ResponseErrorCode.InvalidSessionToken, TestHost.OnMain(() => App.UserService.GetUserDetailsAsync(here, null)).Header.ErrorCode);
        }

        [Fact]
        public void PushRegistrationIsHeldForTheDevice()
        {
            TestHost.StartLoggedIn();

            var response = TestHost.OnMain(() => App.SessionService.ConfigurePushNotifications("push-token-7", Device.Instance.LastKnownLocation));

            Assert.True(response.Header.Success);
            var registration = TestHost.Backend.State.PushRegistrations.Single();
            // The backend holds the push token as Context, alongside the test device's id and the
            // logged-in customer.
            Assert.Equal(("test-device", "push-token-7", "C1001"), (registration.DeviceID, registration.Context, registration.CustomerID));
        }

        [Fact]
        public void UnreachableServerGivesAFailedLogin()
        {
            TestHost.Start();
            Device.Instance.DefaultHostURL = TestHost.Closed;

            // With the host unreachable, the log-in fails and no session is kept.
            Assert.False(TestHost.LogIn().Header.Success);
            Assert.Null(SharedSession.Instance.LoginResponse);
        }
    }
}
