using System.Linq;
using System.Threading;
using FenvaDor.Model.Responses;
using FenvaDor.ViewModels;
using Xamarin.Forms;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    public class HomeScreenStartTests
    {
        [Fact]
        public void LoginSuccessLogsTheHomeScreenInAndLoadsTheCustomersDefaultsRemarksFavouritesCardsAndSettings()
        {
            TestHost.Start();
            StartTests.StartApp();
            var viewModel = (HomeScreenViewModel)TestHost.App.MainPage.BindingContext;
            Assert.False(viewModel.IsLoggedIn);
            var loaded = TestHost.Listen<string>("CheckForCurrentBookings");

            var login = SessionTests.LogIn();
            TestHost.OnMain(() => MessagingCenter.Send<LoginResponseData>(login.Data, "LoginSuccess"));

            Assert.True(SpinWait.SpinUntil(() => loaded.Count > 0, 10000));
            TestHost.Drain();
            Assert.True(viewModel.IsLoggedIn && viewModel.ShowLoggedInContainer && !viewModel.ShowLoginLayout);
            Assert.Equal("C1001", Device.Instance.CustomerDetails.CustomerID);
            Assert.Equal("T0", Device.Instance.DefaultHomePreferences.TipID);
            Assert.Equal("Home", Device.Instance.FavouriteHomeLocations.Favourites.Data.First().Name);
            Assert.NotEmpty(Device.Instance.ConfigResponseData.BookingFeatures);
            Assert.NotEmpty(Device.Instance.RemarksResponseData.Remarks.Data.Pickup);
            Assert.NotEmpty(Device.Instance.RegisteredHomeCreditCards);
        }
    }
}
