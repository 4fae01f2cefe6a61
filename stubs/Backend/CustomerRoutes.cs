// Part of the backend stand-in (see Program.cs): api/Customer/, api/Registration/ (customers, verification, favourites, booking defaults).

namespace Backend
{
    public static class CustomerRoutes
    {
        public static void Map(WebApplication app, BackendState state)
        {
        }
    }
}
