/*
 * Names the card registration to remove from the customer's cards.
 */
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Requests
{
    public class RemoveCreditCardRequestData
    {
        public CreditCardSchedule Registration { get; set; }
    }
}
