// Stand-in for the Android device and host: it gives Xamarin.Forms its platform services
// (HostPlatform) in place of the Android head. It is not the real platform: nothing is drawn.
namespace AndroidHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            HostPlatform.Init();
        }
    }
}
