/*
 * Builds the app, then starts it. The constructor registers the platform implementations, copies
 * the per-build settings from an embedded JSON resource into the Device singleton, and shows a
 * page bound to a HomeScreenViewModel. When the platform starts the app, OnStart runs StartUpAsync
 * and keeps its task in Started. StartUpAsync fills Device with host, configuration and service
 * data, then prepares that same view model. Start-up errors go to the crash manager, so
 * RegisterPlatform must have run before any error can be reported.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using FenvaDor.Droid;
using FenvaDor.Interfaces;
using FenvaDor.Model.Common;
using FenvaDor.Model.Services;
using FenvaDor.Utilities;
using FenvaDor.ViewModels;
using GalaSoft.MvvmLight.Ioc;
using MelbeMex.Helpers.Portable;
using Newtonsoft.Json;
using Xamarin.Forms;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor
{
    /// <summary>
    /// The app: its services, its platform pieces and its per-build settings.
    /// </summary>
    public class App : Application
    {
        /// <summary>
        /// These static services are created once when the type is first used, are shared by the
        /// whole app, and can be replaced through their setters.
        /// </summary>
        public static ISessionService SessionService { get; set; } = new SessionService();
        public static IBookingsService BookingsService { get; set; } = new BookingService();
        public static ICreditCardRegistrationsService CreditCardRegistrationService { get; set; } = new CreditCardRegistrationsService();
        public static IUserService UserService { get; set; } = new UserService();
        public static IAccountsService AccountService { get; set; } = new AccountsService();
        public static ICampaignsService CampaignService { get; set; } = new CampaignsService();
        public static IAppRequestService AppRequestService { get; set; } = new AppRequestService();

        /// <summary>
        /// The start-up loads, once the platform has started the app.
        /// </summary>
        public Task Started { get; private set; }

        public App()
        {
            // Registration comes first, so the crash manager that ReportStartUpError resolves and
            // the DependencyService implementations are in place before anything else runs.
            RegisterPlatform();
            // The settings reach Device before the home screen's view model is created.
            LoadSettings(JsonConvert.DeserializeObject<DeviceSettings>(ReadSettingsFile()));
            // StartUpAsync later casts this binding context back to HomeScreenViewModel.
            MainPage = new ContentPage { BindingContext = new HomeScreenViewModel() };
        }

        protected override void OnStart()
        {
            // The task is not awaited here. Keeping it in Started lets other code await start-up
            // or see its exception.
            Started = StartUpAsync();
        }

        /// <summary>
        /// The host request, the host, remote and home-system configurations, then the service
        /// check for the device's location, then the home screen's default fleet and car type and
        /// its data set-up. Without a host answer the rest waits for a later request.
        /// </summary>
        private async Task StartUpAsync()
        {
            var location = Device.Instance.LastKnownLocation;
            // A null response, or a response without Data, leaves both Device fields null. A
            // failure is passed to ReportStartUpError.
            await Utils.SendHostRequest(location, (response, requestLocation) =>
            {
                Device.Instance.HostResponseData = response?.Data;
                Device.Instance.HomeSystemURL = response?.Data?.HomeSystemURL;
            }, ReportStartUpError);
            // When Utils still reports that a host answer is needed, the configuration, service
            // check and home-screen setup are all skipped.
            if (Utils.HostResponseNeeded)
            {
                return;
            }

            // The same request is made twice: once with the home system URL and once with an empty
            // URL, whose answer is kept as the remote configuration. A null answer stores null.
            Device.Instance.HomeSystemConfiguration = (await AppRequestService.GetSystemHostConfiguration(location, null, Device.Instance.HomeSystemURL))?.Data;
            Device.Instance.RemoteSystemConfiguration = (await AppRequestService.GetSystemHostConfiguration(location, null, ""))?.Data;
            Device.Instance.ConfigResponseData = (await AppRequestService.GetHomeSystemConfiguration(location, Device.Instance.HomeSystemURL))?.Data;
            var serviceResponse = await BookingsService.CheckServiceAvailability(location, ReportStartUpError, Device.Instance.HomeSystemURL);
            // Comparing with true makes a null response count as a failure. Only a successful
            // answer is completed from the cache and stored.
            if (serviceResponse?.Header.Success == true)
            {
                Device.Instance.ServiceResponseData = ConfigurationHelper.Instance.CheckResponse(serviceResponse.Data, location);
            }
            // The cast holds only while MainPage is still the page the constructor set.
            var homeScreen = (HomeScreenViewModel)MainPage.BindingContext;
            homeScreen.SetDefaultFleetAndCarType();
            await homeScreen.DataSetupAsync();
        }

        /// <summary>
        /// Each error is tagged "Start-up". The crash manager comes from SimpleIoc, so it must
        /// already be registered.
        /// </summary>
        private static void ReportStartUpError(Exception ex)
        {
            SimpleIoc.Default.GetInstance<ICrashManager>().ReportEvent(ex, "Start-up");
        }

        private static void RegisterPlatform()
        {
            DependencyService.Register<IStorage, Storage>();
            DependencyService.Register<IPlatformUtilities, PlatformUtilities>();
            DependencyService.Register<ILocationUtilities, LocationUtilities>();
            DependencyService.Register<IEncryptionLogic, EncryptionLogic>();
            DependencyService.Register<IPaymentGateway, CreditCardRegistration.Dalvarix.DalvarixPaymentGateway>();
            // The guard keeps a second App instance from registering the SimpleIoc types again.
            if (!SimpleIoc.Default.IsRegistered<ICrashManager>())
            {
                SimpleIoc.Default.Register<ICrashManager, CrashManager>();
                SimpleIoc.Default.Register<IEncryption, Encryption>();
            }
        }

        private static string ReadSettingsFile()
        {
            // GetManifestResourceStream gives null when no resource has this exact name, and the
            // StreamReader constructor then throws.
            using (var reader = new StreamReader(typeof(App).Assembly.GetManifestResourceStream("FenvaDor.Settings.DeviceSettings.json")))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Each value is copied as it is, with no checks. A setting missing from the JSON leaves
        /// its default value.
        /// </summary>
        private static void LoadSettings(DeviceSettings settings)
        {
            var device = Device.Instance;
            device.AppVersion = settings.AppVersion;
            device.DeviceType = settings.DeviceType;
            device.DeviceOS = settings.OS;
            device.TagName = settings.TagName;
            device.HomeSystemID = settings.HomeSystemID;
            device.HomeCity = settings.HomeCity;
            device.ThemeName = settings.ThemeName;
            device.SystemGroup = settings.SystemGroup;
            device.DefaultHostURL = settings.DefaultHostURL;
            device.GoogleBaseURL = settings.GoogleBaseURL;
            device.FourSquareBaseURL = settings.FourSquareBaseURL;
            device.CityLat = settings.CityLat;
            device.CityLng = settings.CityLng;
        }
    }
}
