namespace FenvaDor.Model.Responses
{
    public class RegisterCustomerResponseData
    {
    }
}
