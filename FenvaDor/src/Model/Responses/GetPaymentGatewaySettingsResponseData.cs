/*
 * The settings of the payment gateway that was asked for.
 */
using FenvaDor.Model.Common;

namespace FenvaDor.Model.Responses
{
    public class GetPaymentGatewaySettingsResponseData
    {
        public PaymentGatewaySettings Settings { get; set; }
    }
}
