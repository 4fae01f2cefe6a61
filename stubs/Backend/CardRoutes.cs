// Part of the backend stand-in (see Program.cs): api/CreditCard/.

namespace Backend
{
    public static class CardRoutes
    {
        public static void Map(WebApplication app, BackendState state)
        {
        }
    }
}
