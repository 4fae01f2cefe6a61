/*
 * Names the booking options a screen can offer; None, value 0, is what an unset field holds.
 */
namespace FenvaDor.Model.Entities
{
    public enum BookingFeatureType
    {
        None,
        FareEstimate,
        Tips,
        CarType,
        Remarks,
        PaymentMethod,
        Bid,
        PreferredService,
        PromoCode,
        AlternateAccount
    }
}
