/*
 * Pairs a selected booking with its current status, plus a flag for whoever receives it. Nothing
 * in this class acts on that flag.
 */
using System.Net.Http;
using FenvaDor.Singletons;
using FenvaDor.Model.Requests;
using System.Xml.Serialization;
using FenvaDor.Model.Responses;
using FenvaDor.Utilities;

namespace FenvaDor.Model.Entities
{
    public class BookingAndStatus
    {
        public Booking SelectedBooking { get; set; }
        public BookingStatus Status { get; set; }
        /// <summary>
        /// Updates the upcoming bookings list 
        /// </summary>
        public bool UpdateGlobalList { get; set; }
    }
}
