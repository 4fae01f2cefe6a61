// Part of the backend stand-in (see Program.cs): host request, host and app configuration, operator contacts, app rating, terms, share-app details, driver photo, ride-pay booking, rating status.

namespace Backend
{
    public static class AppRoutes
    {
        public static void Map(WebApplication app, BackendState state)
        {
        }
    }
}
