/*
 * Request to register a card: its details and a registration.
 */
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Requests
{
    public class AddRegisteredCreditCardRequestData
    {
        public CreditCardDetails Details { get; set; }
        public CreditCardSchedule Registration { get; set; }
    }
}
