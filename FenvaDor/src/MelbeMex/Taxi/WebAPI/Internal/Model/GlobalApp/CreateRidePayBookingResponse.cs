namespace MelbeMex.Taxi.WebAPI.Internal.Model.GlobalApp
{
    /// <summary>
    /// The answer to a ride-pay booking; callers read only its header.
    /// </summary>
    public class CreateRidePayBookingResponse
    {
    }
}
