/*
 * Holds the header and text of an alert, with an optional booking id.
 */
namespace FenvaDor.Model.Entities
{
    public class AlertMessageDetails
    {
        public string Message { get; set; }
        public string Header { get; set; }
        public string BookingId { get; set; }
    }
}
