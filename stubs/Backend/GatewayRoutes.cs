// Part of the backend stand-in (see Program.cs): the payment gateway.

namespace Backend
{
    public static class GatewayRoutes
    {
        public static void Map(WebApplication app, BackendState state)
        {
        }
    }
}
