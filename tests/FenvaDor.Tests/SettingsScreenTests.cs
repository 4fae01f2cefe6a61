using System.Collections;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using FenvaDor.Managers;
using FenvaDor.Model.Entities;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    public class SettingsScreenTests
    {
        /// <summary>Runs a screen's command on the main thread and waits for the message it ends with.</summary>
        private static void Run(ICommand command, ICollection until)
        {
            TestHost.OnMain(() => command.Execute(null));
            Assert.True(SpinWait.SpinUntil(() => until.Count > 0, 10000));
            TestHost.Drain();
        }

        /// <summary>Logs alice in and does what the start and the home screen's login handler do for these screens.</summary>
        private static void LogInAndLoad()
        {
            Device.Instance.CustomerDetails = SessionTests.LogIn().Data.Customer;
            var here = Device.Instance.LastKnownLocation;
            Device.Instance.HomeSystemConfiguration = TestHost.OnMain(() => App.AppRequestService.GetSystemHostConfiguration(here, null, Device.Instance.HomeSystemURL)).Data;
            Device.Instance.RemoteSystemConfiguration = TestHost.OnMain(() => App.AppRequestService.GetSystemHostConfiguration(here, null, "")).Data;
        }

        private static CustomerBookingDefaults Defaults(string url)
        {
            return TestHost.OnMain(() => App.UserService.GetUserDefaultsAsync(Device.Instance.LastKnownLocation, null, url)).Data.BookingDefaults;
        }

        private static FleetDetails Fleet(string id)
        {
            return Device.Instance.HomeSystemConfiguration.Fleets.Data.Single(f => f.Identifier == id);
        }

        [Fact]
        public void NotificationSettingsLoadSaveAndCancel()
        {
            TestHost.Start();
            LogInAndLoad();
            var saved = TestHost.Listen<AlertMessageDetails>("DisplayUserMessages");
            var cancelled = TestHost.Listen<string>("DefaultCancelClicked");
            var before = Device.Instance.CustomerDetails;

            var screen = new NotificationsViewModel();
            Assert.Equal((true, false, true, false), (screen.EmailOnApproach, screen.SMSOnApproach, screen.BookingAcceptedNotification, screen.OnApproachNotification));
            screen.EmailOnApproach = false;
            screen.SMSOnApproach = true;
            Run(screen.SaveNotificationSettingsCommand, saved);

            var server = TestHost.Backend.State.CustomerByEmail("alice@example.com").Customer.Settings;
            Assert.Equal((false, true, true, false), (server.EmailOnApproach, server.SMSOnApproach, server.SoundOnAccept, server.SoundOnApproach));
            Assert.Equal("Your details have been updated.", saved.Single().Message);
            Assert.NotSame(before, Device.Instance.CustomerDetails);
            Assert.True(Device.Instance.CustomerDetails.Settings.SMSOnApproach);
            Assert.True(SessionTests.LogIn().Data.Customer.Settings.SMSOnApproach);

            screen.CancelCommand.Execute(null);
            Assert.Equal(new[] { "CancelClicked" }, cancelled);
        }

        [Fact]
        public void HomePreferencesShowTheFleetAndAChangeIsReadBackAtTheNextLogin()
        {
            TestHost.Start();
            LogInAndLoad();
            var saved = TestHost.Listen<AlertMessageDetails>("DisplayUserMessages");

            var screen = new HomePreferencesViewModel(Defaults(Device.Instance.HomeSystemURL));
            Assert.Equal(("Metro Taxis", true, true, true), (screen.Fleet.Name, screen.ShowAccountButton, screen.ShowDriverDisplay, screen.ShowTipsDisplay));
            screen.Fleet = Fleet("20");
            Run(screen.SavePreferencesCommand, saved);

            var alice = TestHost.Backend.State.CustomerByEmail("alice@example.com");
            Assert.Equal("20", TestHost.Backend.State.DataOf(alice).BookingDefaults.FleetID);
            Assert.Equal("20", Device.Instance.DefaultHomePreferences.FleetID);
            Assert.Equal("20", UserManager.Instance.GetUserDafaultSettingsFromLocalStorage(false).FleetID);

            SessionTests.LogIn();
            Assert.Equal("Night Cabs", new HomePreferencesViewModel(Defaults(Device.Instance.HomeSystemURL)).Fleet.Name);
        }

        [Fact]
        public void RoamingPreferencesHideOptionsAndSaveToTheRoamingSlot()
        {
            TestHost.Start();
            LogInAndLoad();
            var saved = TestHost.Listen<AlertMessageDetails>("DisplayUserMessages");
            Device.Instance.IsRoaming = true;

            var screen = new RemotePreferencesViewModel(Defaults(""));
            Assert.Equal(("Metro Taxis", false, false, false), (screen.Fleet.Name, screen.ShowAccountButton, screen.ShowDriverDisplay, screen.ShowTipsDisplay));
            screen.Fleet = Fleet("20");
            Run(screen.SavePreferencesCommand, saved);

            Assert.Equal("20", Device.Instance.DefaultRoamingPreferences.FleetID);
            Assert.Null(Device.Instance.DefaultHomePreferences);
            Assert.Equal("20", UserManager.Instance.GetUserDafaultSettingsFromLocalStorage(true).FleetID);
            Assert.Null(UserManager.Instance.GetUserDafaultSettingsFromLocalStorage(false).FleetID);

            // At home the account option follows the host setting.
            TestHost.Backend.State.Seed.HostSettings.ShowAccountBookingOption = false;
            LogInAndLoad();
            Assert.False(new HomePreferencesViewModel(Defaults(Device.Instance.HomeSystemURL)).ShowAccountButton);
        }

        [Fact]
        public void FailedSavesLeaveAnAlert()
        {
            TestHost.Start();
            LogInAndLoad();
            var alerts = TestHost.Listen<AlertMessageDetails>("DisplayUserAlert");

            // The server refuses a fleet that does not offer the chosen car type.
            var preferences = new HomePreferencesViewModel(new CustomerBookingDefaults { FleetID = "10", CarTypeID = "2" });
            preferences.Fleet = Fleet("20");
            Run(preferences.SavePreferencesCommand, alerts);
            Assert.Equal("Car type 2 is not offered by the fleet.", alerts.Single().Message);
            Assert.Equal("10", TestHost.Backend.State.DataOf(TestHost.Backend.State.CustomerByEmail("alice@example.com")).BookingDefaults.FleetID);
            Assert.Null(UserManager.Instance.GetUserDafaultSettingsFromLocalStorage(false).FleetID);

            // No reply at all.
            alerts.Clear();
            var notifications = new NotificationsViewModel();
            TestHost.Backend.Stop();
            Run(notifications.SaveNotificationSettingsCommand, alerts);
            Assert.Equal("Notification Settings could not be saved. Please try again later", alerts.Single().Message);
        }
    }
}
