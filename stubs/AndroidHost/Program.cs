// Stand-in for the Android device and host: it gives Xamarin.Forms its platform services
// (HostPlatform) in place of the Android head, gives the app a device id and its location,
// points the outside addresses at the backend stand-in, then creates and starts the app and runs
// its main thread until stopped. It is not the real platform: nothing is drawn.
// Usage: AndroidHost [backend address]   (default http://127.0.0.1:5080)
using System;
using System.Globalization;
using FenvaDor;
using FenvaDor.Model.Entities;
using Device = FenvaDor.Singletons.Device;

namespace AndroidHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var backend = args.Length > 0 ? args[0] : "http://127.0.0.1:5080";
            HostPlatform.Init();
            HostPlatform.RunOnMainThread(async () =>
            {
                var app = new App();
                var device = Device.Instance;
                device.DeviceID = "host-" + Environment.MachineName;
                device.LastKnownLocation = new GEOStatus
                {
                    Latitude = double.Parse(device.CityLat, CultureInfo.InvariantCulture),
                    Longitude = double.Parse(device.CityLng, CultureInfo.InvariantCulture)
                };
                device.DefaultHostURL = backend;
                device.GoogleBaseURL = backend;
                device.FourSquareBaseURL = backend;
                app.SendStart();
                await app.Started;
                Console.WriteLine("App started: home system {0}, location serviced: {1}",
                                  device.HomeSystemURL ?? "not found", device.ServiceResponseData?.IsServiced == true);
            }).Wait();
            HostPlatform.Run();
        }
    }
}
