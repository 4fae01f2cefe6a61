using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using AndroidHost;
using Backend;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using FenvaDor.Utilities;
using FenvaDor.ViewModels;
using Xamarin.Forms;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    /// <summary>
    /// Does the host's part, as stubs/AndroidHost does: a fresh backend stand-in on a free loopback
    /// port, empty storage, the App created, a device id, the device's location and the outside
    /// addresses given, then the app started and its start-up loads awaited. The rest is the
    /// pages' part: the login page's log-in, the map's chosen location.
    /// </summary>
    public static class TestHost
    {
        public static readonly string DataFolder = Path.Combine(Path.GetTempPath(), "fenvador-tests-" + Environment.ProcessId);
        public static readonly GEOStatus Melbourne = new GEOStatus { Latitude = -37.8136, Longitude = 144.9631 };
        public static readonly GEOStatus Sydney = new GEOStatus { Latitude = -33.8688, Longitude = 151.2093 };
        /// <summary>An address where nothing listens.</summary>
        public const string Closed = "http://127.0.0.1:9";

        public static BackendServer Backend { get; private set; }
        public static App App { get; private set; }

        public static HomeScreenViewModel HomeScreen
        {
            get { return (HomeScreenViewModel)App.MainPage.BindingContext; }
        }

        private static readonly object _listener = new object();
        private static int _runs;

        /// <summary>Singletons whose state a run starts without.</summary>
        private static readonly List<Type> _singletons = new List<Type> { typeof(Device), typeof(SharedSession) };

        /// <summary>
        /// Starts the app as the host does. beforeStart runs once the app is created and given its
        /// addresses and location, before it starts: to change the stand-in's data, or to move the
        /// device or point an address elsewhere.
        /// </summary>
        public static App Start(Action beforeStart = null)
        {
            // A new folder each run: a previous run's background writes can't reach it.
            Environment.SetEnvironmentVariable("FENVADOR_DATA", Path.Combine(DataFolder, (++_runs).ToString()));
            HostPlatform.Init();
            // Earlier runs' view models would otherwise answer this run's messages too.
            typeof(MessagingCenter).GetMethod("ClearSubscribers", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Backend?.Stop();
            Backend = BackendServer.Start(0);
            Reset(_singletons.ToArray());
            OnMain(() => App = new App());
            var device = Device.Instance;
            device.DeviceID = "test-device";
            device.DefaultHostURL = device.GoogleBaseURL = device.FourSquareBaseURL = Backend.BaseUrl;
            device.LastKnownLocation = Melbourne;
            beforeStart?.Invoke();
            OnMain(async () => { App.SendStart(); await App.Started; return 0; });
            return App;
        }

        /// <summary>
        /// The login page's part: logs in, and once that succeeds sends "LoginSuccess" and waits for
        /// the home screen's loads after it.
        /// </summary>
        public static AppResponse<LoginResponseData> LogIn(string user = "alice@example.com", string password = "secret1")
        {
            var loaded = Listen<string>("CheckForCurrentBookings");
            var login = OnMain(() => Utils.DoLogin(user, password, Device.Instance.LastKnownLocation, null));
            if (login.Header.Success)
            {
                OnMain(() => MessagingCenter.Send<LoginResponseData>(login.Data, "LoginSuccess"));
                WaitFor(() => loaded.Count > 0);
            }
            return login;
        }

        /// <summary>Starts the app and logs alice in.</summary>
        public static HomeScreenViewModel StartLoggedIn(Action beforeStart = null)
        {
            Start(beforeStart);
            Assert.True(LogIn().Header.Success);
            return HomeScreen;
        }

        /// <summary>The map's part: a location chosen on the map, and its service check.</summary>
        public static void ChooseMapLocation(GEOStatus location)
        {
            OnMain(() => MessagingCenter.Send(location, "NewMapLocationSelected"));
            OnMain(async () => { await HomeScreen.CheckServiceAvailability(location, CancellationToken.None); return 0; });
        }

        /// <summary>Moves a home-system booking on through the stand-in's own route, as a dispatcher would.</summary>
        public static void MoveOn(Booking booking, DispatchStatus status)
        {
            using (var client = new HttpClient())
            {
                client.PostAsync(Backend.BaseUrl + BackendState.HomePath + "/stand-in/bookings/" + booking.Identifier.Identifier + "/status/" + status, null).Result.EnsureSuccessStatusCode();
            }
        }

        /// <summary>Gives each singleton (a static "_instance" field) a new instance.</summary>
        public static void Reset(params Type[] singletons)
        {
            foreach (var type in singletons)
            {
                var field = type.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static);
                field.SetValue(null, Activator.CreateInstance(type, true));
            }
        }

        /// <summary>Runs the action on the app's main thread and waits for it.</summary>
        public static void OnMain(Action action)
        {
            HostPlatform.RunOnMainThread(() => { action(); return Task.CompletedTask; }).GetAwaiter().GetResult();
        }

        public static T OnMain<T>(Func<Task<T>> action)
        {
            T result = default(T);
            HostPlatform.RunOnMainThread(async () => result = await action()).GetAwaiter().GetResult();
            Drain();
            return result;
        }

        /// <summary>Waits until what was posted to the main thread so far has run.</summary>
        public static void Drain()
        {
            OnMain(() => { });
        }

        /// <summary>Waits (at most ten seconds) until the condition holds, then drains the main thread.</summary>
        public static void WaitFor(Func<bool> condition)
        {
            Assert.True(SpinWait.SpinUntil(condition, 10000));
            Drain();
        }

        /// <summary>Records every message of that name and sender type until the next Start.</summary>
        public static List<T> Listen<T>(string message) where T : class
        {
            var received = new List<T>();
            MessagingCenter.Subscribe<T>(_listener, message, sender => { lock (received) received.Add(sender); });
            return received;
        }

        /// <summary>What the app reports to the crash log (standard error) while the action runs.</summary>
        public static string CrashReports(Action action)
        {
            var original = Console.Error;
            var log = new StringWriter();
            Console.SetError(log);
            try
            {
                action();
                Drain();
            }
            finally
            {
                Console.SetError(original);
            }
            return log.ToString();
        }
    }
}
