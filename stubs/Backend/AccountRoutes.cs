// Part of the backend stand-in (see Program.cs): api/Account.

namespace Backend
{
    public static class AccountRoutes
    {
        public static void Map(WebApplication app, BackendState state)
        {
        }
    }
}
