namespace FenvaDor.Model.Responses
{
    public class GetCustomerDetailsResponseData
    {
    }
}
