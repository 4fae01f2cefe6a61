/*
 * The customer as returned after a details change, with a message.
 */
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Responses
{
    public class ChangeCustomerDetailsResponseData
    {
        public CustomerDetails Customer { get; set; }
        public string Message { get; set; }
    }
}
