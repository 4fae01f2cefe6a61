namespace MelbeMex.Taxi.WebAPI.Internal.Model.GlobalApp
{
    /// <summary>
    /// A ride-pay booking: the car the rider is in, the card that pays and an optional promo code.
    /// </summary>
    public class CreateRidePayBookingRequestData
    {
        public string CarInfo { get; set; }
        public FenvaDor.Model.Entities.CreditCardRegistration Card { get; set; }
        public string PromoCode { get; set; }
    }
}
