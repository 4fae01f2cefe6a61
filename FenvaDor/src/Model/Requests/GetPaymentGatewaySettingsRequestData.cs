/*
 * Identifier of the payment gateway whose settings are requested.
 */
namespace FenvaDor.Model.Requests
{
    public class GetPaymentGatewaySettingsRequestData
    {
        public string Identifier { get; set; }
    }
}
