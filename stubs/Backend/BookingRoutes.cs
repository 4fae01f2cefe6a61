// Part of the backend stand-in (see Program.cs): api/Booking/, api/CustomerApp/ServiceRequest, GetNearbyVehicles, GetPaymentGatewaySettings, api/AppSession/GetRemarks.

namespace Backend
{
    public static class BookingRoutes
    {
        public static void Map(WebApplication app, BackendState state)
        {
        }
    }
}
