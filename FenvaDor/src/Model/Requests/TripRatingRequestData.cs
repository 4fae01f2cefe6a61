/*
 * A rating and comments for one trip, named by its BookingIdentifier.
 */
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Requests
{
    public class TripRatingRequestData
    {
        public string Comments { get; set; }
        public BookingIdentifier Identifier { get; set; }
        public int Rating { get; set; }
    }
}
