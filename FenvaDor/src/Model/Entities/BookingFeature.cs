/*
 * A booking feature, given by its BookingFeatureType.
 */
namespace FenvaDor.Model.Entities
{
    public class BookingFeature
    {
        public BookingFeatureType BookingFeatureType { get; set; }
    }
}
