/*
 * A booking's dispatch state as the service reports it, with driver, vehicle and identifier; from
 * a cancel result, Booking.UpdateDetails takes its Status and StatusText.
 */
using FenvaDor.Model.Common.Enums;

namespace FenvaDor.Model.Entities
{
    public class BookingStatus
    {
        public Driver Driver { get; set; }
        public BookingIdentifier Identifier { get; set; }
        public bool ShowInARushWidget { get; set; }
        public DispatchStatus Status { get; set; }
        public string StatusDetail { get; set; }
        public string StatusText { get; set; }
        public VehicleDetails Vehicle { get; set; }
    }
}
