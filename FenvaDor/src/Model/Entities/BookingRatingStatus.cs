/*
 * A booking's identifier and whether its rating was submitted.
 */
namespace FenvaDor.Model.Entities
{
    public class BookingRatingStatus
    {
        public string Identifier { get; set; }
        public bool RatingSummitted { get; set; }
    }
}
