/*
 * Drives the notification and preference view models as a user would. Each test sets properties,
 * runs a save command on the main thread, waits for the message that ends it, and then compares
 * the backend, Device.Instance and local storage. Run depends on the listened collection gaining
 * an entry, so each test starts listening for the closing message before it runs the command. Held
 * reads a customer's booking defaults from either the home or the global backend state. Fleet
 * picks a fleet from the loaded home configuration.
 */
using System.Collections;
using System.Linq;
using System.Windows.Input;
using FenvaDor.Managers;
using FenvaDor.Model.Entities;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    /// <summary>Notification settings and booking preferences, logged in from the start.</summary>
    public class SettingsScreenTests
    {
        /// <summary>Runs a screen's command on the main thread and waits for the message it ends with.</summary>
        private static void Run(ICommand command, ICollection until)
        {
            TestHost.OnMain(() => command.Execute(null));
            // The wait ends at the first entry, so a command that sends several messages counts as
            // done at the first one.
            TestHost.WaitFor(() => until.Count > 0);
        }

        private static FleetDetails Fleet(string id)
        {
            // Single throws if the id is missing or repeated.
            return Device.Instance.HomeSystemConfiguration.Fleets.Data.Single(f => f.Identifier == id);
        }

        private static CustomerBookingDefaults Held(Backend.BackendState system)
        {
            return system.Seed.CustomerData["C1001"].BookingDefaults;
        }

        [Fact]
        public void NotificationSettingsLoadSaveAndCancel()
        {
            TestHost.StartLoggedIn();
            var saved = TestHost.Listen<AlertMessageDetails>("DisplayUserMessages");
            var cancelled = TestHost.Listen<string>("DefaultCancelClicked");
            var before = Device.Instance.CustomerDetails;

            var screen = new NotificationsViewModel();
            Assert.Equal((true, false, true, false), (screen.EmailOnApproach, screen.SMSOnApproach, screen.BookingAcceptedNotification, screen.OnApproachNotification));
            screen.EmailOnApproach = false;
            screen.SMSOnApproach = true;
            Run(screen.SaveNotificationSettingsCommand, saved);

            var server = TestHost.Backend.State.CustomerByEmail("alice@example.com").Customer.Settings;
            // The screen's accept and approach notification flags are compared against the
            // server's SoundOnAccept and SoundOnApproach.
            Assert.Equal((false, true, true, false), (server.EmailOnApproach, server.SMSOnApproach, server.SoundOnAccept, server.SoundOnApproach));
            Assert.Equal("Your details have been updated.", saved.Single().Message);
            // A successful save replaces the device's customer details object rather than changing
            // it in place.
            Assert.NotSame(before, Device.Instance.CustomerDetails);
            Assert.True(Device.Instance.CustomerDetails.Settings.SMSOnApproach);

            screen.CancelCommand.Execute(null);
            // Cancel is executed directly, and its message is checked straight away.
            Assert.Equal(new[] { "CancelClicked" }, cancelled);
        }

        [Fact]
        public void HomePreferencesShowTheFleetAndAChangeIsSavedOnTheHomeSystemInMemoryAndStorage()
        {
            TestHost.StartLoggedIn();
            var saved = TestHost.Listen<AlertMessageDetails>("DisplayUserMessages");

            var screen = new HomePreferencesViewModel(UserManager.Instance.GetUserDafaultSettingsFromMemory());
            // The home screen opens on the home fleet with all three options shown.
            Assert.Equal(("Metro Taxis", true, true, true), (screen.Fleet.Name, screen.ShowAccountButton, screen.ShowDriverDisplay, screen.ShowTipsDisplay));
            screen.Fleet = Fleet("20");
            Run(screen.SavePreferencesCommand, saved);

            Assert.Equal("20", Held(TestHost.Backend.State).FleetID);
            Assert.Equal("20", Device.Instance.DefaultHomePreferences.FleetID);
            // Passing false reads the home defaults from local storage, and true reads the roaming
            // ones.
            Assert.Equal("20", UserManager.Instance.GetUserDafaultSettingsFromLocalStorage(false).FleetID);
        }

        [Fact]
        public void RoamingPreferencesOpenOnTheGlobalFleetsHideOptionsAndSaveToTheGlobalSystem()
        {
            // The callback turns the account booking option off in the host settings before
            // log-in.
            TestHost.StartLoggedIn(() => TestHost.Backend.State.Seed.HostSettings.ShowAccountBookingOption = false);
            var saved = TestHost.Listen<AlertMessageDetails>("DisplayUserMessages");
            // At home the account option follows the host setting.
            Assert.False(new HomePreferencesViewModel(UserManager.Instance.GetUserDafaultSettingsFromMemory()).ShowAccountButton);
            // Moving the map location to the roaming city is what the remote preferences screen
            // below is opened against.
            TestHost.ChooseMapLocation(TestHost.Sydney);

            var screen = new RemotePreferencesViewModel(UserManager.Instance.GetUserDafaultSettingsFromMemory());
            // The roaming screen opens on a global fleet and hides all three options.
            Assert.Equal(("Bay Cabs", false, false, false), (screen.Fleet.Name, screen.ShowAccountButton, screen.ShowDriverDisplay, screen.ShowTipsDisplay));
            screen.Fleet = Device.Instance.RemoteSystemConfiguration.Fleets.Data.Single(f => f.Name == "Coast Cabs");
            Run(screen.SavePreferencesCommand, saved);

            // The roaming save changes only the global system's defaults, and the home defaults
            // keep fleet 10.
            Assert.Equal(("40", "10"), (Held(TestHost.Backend.State.Global).FleetID, Held(TestHost.Backend.State).FleetID));
            Assert.Equal(("40", "10"), (Device.Instance.DefaultRoamingPreferences.FleetID, Device.Instance.DefaultHomePreferences.FleetID));
            Assert.Equal("40", UserManager.Instance.GetUserDafaultSettingsFromLocalStorage(true).FleetID);
        }

        [Fact]
        public void ARefusedSaveLeavesTheDefaultsAsTheyWereAndAnUnansweredOneClosesItsProgressMessage()
        {
            // The server refuses a fleet that does not offer alice's car type.
            TestHost.StartLoggedIn(() => Held(TestHost.Backend.State).CarTypeID = "2");
            var alerts = TestHost.Listen<AlertMessageDetails>("DisplayUserAlert");

            var preferences = new HomePreferencesViewModel(UserManager.Instance.GetUserDafaultSettingsFromMemory());
            preferences.Fleet = Fleet("20");
            Run(preferences.SavePreferencesCommand, alerts);

            // The server's refusal text is shown as a user alert, and neither the backend nor the
            // device takes fleet 20.
            Assert.Equal("Car type 2 is not offered by the fleet.", alerts.Single().Message);
            Assert.Equal("10", Held(TestHost.Backend.State).FleetID);
            Assert.Equal("10", Device.Instance.DefaultHomePreferences.FleetID);

            // No reply at all: the progress message is closed.
            var closed = TestHost.Listen<string>("CloseGenericProcerssingMessage");
            TestHost.Backend.Stop();
            // With the backend stopped, the save gets no reply, and Run returns only once the
            // processing message is closed.
            Run(new NotificationsViewModel().SaveNotificationSettingsCommand, closed);
        }
    }
}
