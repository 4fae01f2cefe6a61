// Stand-in for every server the app calls: the taxi company's booking web API, the payment
// gateway and the map, place and venue web services. It is not the real service: a small
// in-memory replacement on 127.0.0.1, seeded from seed.json beside it.
// Usage: dotnet run --project stubs/Backend [port]   (default port 5080)

namespace Backend
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            var server = BackendServer.Start(port);
            Console.WriteLine("Backend stand-in listening on " + server.BaseUrl);
            server.App.WaitForShutdown();
        }
    }
}
