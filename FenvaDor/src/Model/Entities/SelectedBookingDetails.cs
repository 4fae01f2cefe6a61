/*
 * Pairs a booking with a message string so that both are passed together.
 */
using System.Net.Http;
using FenvaDor.Singletons;
using FenvaDor.Model.Requests;
using System.Xml.Serialization;
using FenvaDor.Model.Responses;
using FenvaDor.Utilities;

namespace FenvaDor.Model.Entities
{
    public class SelectedBookingDetails
    {
        public Booking Booking { get; set; }
        public string Message { get; set; }
    }
}
