/*
 * The promo code sent to the service to be checked.
 */
namespace FenvaDor.Model.Requests
{
    public class VerifyPromoCodeRequestData
    {
        public string PromoCode { get; set; }
    }
}
