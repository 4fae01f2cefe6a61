namespace FenvaDor.Model.Responses
{
    public class GetPaymentGatewaySettingsResponseData
    {
    }
}
