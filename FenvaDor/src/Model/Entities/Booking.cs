/*
 * Holds a booking on the device: the service's BookingDetails plus local flags for tips, bids, the
 * card, and which sounds and messages have been shown. Clone copies it through a JSON round trip,
 * so the copy has only what Json.NET writes and reads back, and the two [JsonIgnore] properties
 * are recomputed from RequestedDateUTC. UpdateDetails refreshes the service-owned fields from a
 * newer copy and leaves the rest in place.
 */
using System;
using FenvaDor.Model.Common;
using FenvaDor.Model.Responses;
using Newtonsoft.Json;

namespace FenvaDor.Model.Entities
{
    /// <summary>
    /// A booking as the app holds it: the service's details plus what the app has shown of it.
    /// </summary>
    public class Booking : BookingDetails
    {
        /// <summary>
        /// Fills Pickup, Price, Account, Fleet and CarType with empty objects so their members can
        /// be set at once; Destination, ExtraStops, Driver and the other references stay null.
        /// </summary>
        public Booking()
        {
            Pickup = new BookingLocation();
            Price = new BookingPrice();
            Account = new BookingAccountDetails();
            Fleet = new NameIdentifierPair();
            CarType = new NameIdentifierPair();
        }

        public bool TipsEnabled { get; set; }
        public bool BidEnabled { get; set; }
        public bool IsPreferredServiceEnabled { get; set; }
        public int? FixedPriceBidRange { get; set; }
        public TipInfo OriginalTipInfo { get; set; }
        public CreditCardRegistration Card { get; set; }
        public string RCCISecurityCode { get; set; }
        public string PromoMessage { get; set; }
        public TimeZone TimeZoneInfo { get; set; }
        public bool DisplayAsPastBooking { get; set; }
        public bool DriverRatingSubmitted { get; set; }
        /// <summary>
        /// StatusChanged and the sound and message flags below record what the app has already done
        /// for this booking; UpdateDetails takes them over from the newer copy.
        /// </summary>
        public bool StatusChanged { get; set; }
        public bool OnApproachSoundPlayed { get; set; }
        public bool BookingAcceptedSoundPLayed { get; set; }
        public bool BookingAcceptedMessageDisplayed { get; set; }
        public bool InARushDisplayed { get; set; }

        [JsonIgnore]
        public bool HasRequestedDate => RequestedDateUTC.HasValue;

        /// <summary>
        /// Compares with the current UTC clock on each read, so it can turn from true to false over
        /// time; a null RequestedDateUTC gives false.
        /// </summary>
        [JsonIgnore]
        public bool IsFutureBooking => RequestedDateUTC.HasValue && RequestedDateUTC.Value > DateTime.UtcNow;

        public Booking Clone()
        {
            return JsonConvert.DeserializeObject<Booking>(JsonConvert.SerializeObject(this));
        }

        /// <summary>
        /// Takes on the service-side details of another copy of this booking; a cancel result,
        /// when given, sets the status it reports.
        /// </summary>
        public void UpdateDetails(Booking booking, CancelBookingResponseData cancelResult = null)
        {
            // booking must not be null. Driver, Fleet, CarType and Price are taken by reference
            // and are then shared with booking. Identifier, Pickup, Destination, dates, Account,
            // PaymentMethod, Card and the tip and bid switches keep their current values.
            Status = booking.Status;
            StatusText = booking.StatusText;
            StatusChanged = booking.StatusChanged;
            Driver = booking.Driver;
            VehicleRegistration = booking.VehicleRegistration;
            TaxiCompanyName = booking.TaxiCompanyName;
            Fleet = booking.Fleet;
            CarType = booking.CarType;
            Tip = booking.Tip;
            Price = booking.Price;
            IsPreferredService = booking.IsPreferredService;
            DisplayAsPastBooking = booking.DisplayAsPastBooking;
            DriverRatingSubmitted = booking.DriverRatingSubmitted;
            OnApproachSoundPlayed = booking.OnApproachSoundPlayed;
            BookingAcceptedSoundPLayed = booking.BookingAcceptedSoundPLayed;
            BookingAcceptedMessageDisplayed = booking.BookingAcceptedMessageDisplayed;
            InARushDisplayed = booking.InARushDisplayed;
            // Applied only when cancelResult and its BookingStatus are both non-null, so a cancel
            // reply without a status keeps the status copied from booking.
            if (cancelResult?.BookingStatus != null)
            {
                Status = cancelResult.BookingStatus.Status;
                StatusText = cancelResult.BookingStatus.StatusText;
            }
        }
    }
}
