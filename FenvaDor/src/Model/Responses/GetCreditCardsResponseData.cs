/*
 * The customer's registered cards as the service returns them.
 */
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Responses
{
    public class GetCreditCardsResponseData
    {
        public CreditCardSchedule[] RegisteredCards { get; set; }
    }
}
