using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using AndroidHost;
using Backend;
using FenvaDor.Model.Entities;
using FenvaDor.Singletons;
using Xamarin.Forms;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    /// <summary>
    /// Starts what a run needs: the platform stand-in, a fresh backend stand-in on a free loopback
    /// port, empty storage and device state, and the App created as the host creates it.
    /// </summary>
    public static class TestHost
    {
        public static readonly string DataFolder = Path.Combine(Path.GetTempPath(), "fenvador-tests-" + Environment.ProcessId);
        public static BackendServer Backend { get; private set; }
        public static App App { get; private set; }

        private static readonly object _listener = new object();
        private static int _runs;

        /// <summary>Singletons whose state a run starts without.</summary>
        private static readonly List<Type> _singletons = new List<Type> { typeof(Device), typeof(SharedSession) };

        public static App Start()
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
            Device.Instance.DeviceID = "test-device";
            Device.Instance.DefaultHostURL = Backend.BaseUrl;
            Device.Instance.HomeSystemURL = Backend.BaseUrl;
            Device.Instance.GoogleBaseURL = Backend.BaseUrl;
            Device.Instance.FourSquareBaseURL = Backend.BaseUrl;
            Device.Instance.LastKnownLocation = new GEOStatus { Latitude = double.Parse(Device.Instance.CityLat), Longitude = double.Parse(Device.Instance.CityLng) };
            return App;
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

        /// <summary>Records every message of that name and sender type until the next Start.</summary>
        public static List<T> Listen<T>(string message) where T : class
        {
            var received = new List<T>();
            MessagingCenter.Subscribe<T>(_listener, message, sender => { lock (received) received.Add(sender); });
            return received;
        }
    }
}
