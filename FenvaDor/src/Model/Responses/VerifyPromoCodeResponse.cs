/*
 * Empty reply to a promo code check; the header carries the result.
 */
namespace FenvaDor.Model.Responses
{
    public class VerifyPromoCodeResponse
    {
    }
}
