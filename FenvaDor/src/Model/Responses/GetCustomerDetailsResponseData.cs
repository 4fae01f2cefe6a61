/*
 * The customer's details as the service returns them.
 */
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Responses
{
    public class GetCustomerDetailsResponseData
    {
        public CustomerDetails Customer { get; set; }
    }
}
