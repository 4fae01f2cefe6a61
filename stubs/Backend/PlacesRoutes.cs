// Part of the backend stand-in (see Program.cs): reverse geocoding, time zone, in-house address lookup, venue search.

namespace Backend
{
    public static class PlacesRoutes
    {
        public static void Map(WebApplication app, BackendState state)
        {
        }
    }
}
