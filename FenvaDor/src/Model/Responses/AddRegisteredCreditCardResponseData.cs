/*
 * The customer's registered cards as returned once a card is added.
 */
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Responses
{
    public class AddRegisteredCreditCardResponseData
    {
        public CreditCardSchedule[] RegisteredCards { get; set; }
    }
}
