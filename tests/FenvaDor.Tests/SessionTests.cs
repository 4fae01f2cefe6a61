using System.Linq;
using System.Threading;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using FenvaDor.Utilities;
using MobileCommunications;
using MobileCommunications.Constants;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    public class SessionTests
    {
        internal static AppResponse<LoginResponseData> LogIn(string user = "alice@example.com", string password = "secret1")
        {
            var result = TestHost.OnMain(() => Utils.DoLogin(user, password, Device.Instance.LastKnownLocation, null));
            // The stored credentials are written in the background.
            SpinWait.SpinUntil(() => IsolatedStorageManager<Authentication>.RetrieveFromIsolatedStorage("UserAuth") != null, 5000);
            return result;
        }

        [Fact]
        public void LoginCachesTheSessionAndAWrongPasswordSendsTheServersText()
        {
            TestHost.Start();
            var failed = TestHost.Listen<string>("LoginFailed");

            var result = LogIn();

            Assert.True(result.Header.Success);
            Assert.Equal("C1001", Device.Instance.LoginResponse.Customer.CustomerID);
            Assert.Equal(result.Data.SessionToken, SharedSession.Instance.LoginSessionToken);
            Assert.Equal("alice@example.com", IsolatedStorageManager<Authentication>.RetrieveFromIsolatedStorage("UserAuth").IDValue1);

            Assert.False(TestHost.OnMain(() => Utils.DoLogin("alice@example.com", "wrong", Device.Instance.LastKnownLocation, null)).Header.Success);
            Assert.Equal(new[] { "The user name or password is incorrect." }, failed);
        }

        [Fact]
        public void OpenAuthLoginForAKnownIdentityElseAskToRegister()
        {
            TestHost.Start();
            var register = TestHost.Listen<CustomerDetails>("RegisterOpenAuthCustomer");

            var known = TestHost.OnMain(() => Utils.DoOpenAuthLogin("fb-2002", "bob@example.com", "Bob", "Stone", null));
            Assert.True(known.Header.Success);
            Assert.Equal("C1002", SharedSession.Instance.LoginResponse.Customer.CustomerID);

            var unknown = TestHost.OnMain(() => Utils.DoOpenAuthLogin("fb-9999", "new@example.com", "New", "Person", null));
            Assert.False(unknown.Header.Success);
            Assert.Equal("fb-9999", register.Single().OAuthProviderUserID);
        }

        [Fact]
        public void PushRegistrationIsHeldForTheDevice()
        {
            TestHost.Start();
            LogIn();

            var response = TestHost.OnMain(() => App.SessionService.ConfigurePushNotifications("push-token-7", Device.Instance.LastKnownLocation));

            Assert.True(response.Header.Success);
            var registration = TestHost.Backend.State.PushRegistrations.Single();
            Assert.Equal(("test-device", "push-token-7", "C1001"), (registration.DeviceID, registration.Context, registration.CustomerID));
        }

        [Fact]
        public void UnreachableServerGivesAFailedLogin()
        {
            TestHost.Start();
            Device.Instance.DefaultHostURL = "http://127.0.0.1:9";

            var result = TestHost.OnMain(() => Utils.DoLogin("alice@example.com", "secret1", Device.Instance.LastKnownLocation, null));

            Assert.False(result.Header.Success);
            Assert.Null(SharedSession.Instance.LoginResponse);
        }
    }
}
