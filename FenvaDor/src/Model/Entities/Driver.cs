/*
 * The driver of a booking, held by BookingDetails and BookingStatus.
 */
namespace FenvaDor.Model.Entities
{
    public class Driver
    {
        public string DriverContactNumber { get; set; }
        public string DriverIdentifier { get; set; }
        public bool DriverPhotoExists { get; set; }
        public string DriverTaxiLicenceNumber { get; set; }
    }
}
