// Part of the backend stand-in (see Program.cs): api/PromotionCode.

namespace Backend
{
    public static class PromotionRoutes
    {
        public static void Map(WebApplication app, BackendState state)
        {
        }
    }
}
