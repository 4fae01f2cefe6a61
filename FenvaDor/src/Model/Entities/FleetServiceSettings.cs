#region

using System.Collections.Generic;
using FenvaDor.Model.Common;
using FenvaDor.Model.Common.Enums;

#endregion

namespace FenvaDor.Model.Entities
{
    /// <summary>
    /// Per-fleet booking options; the nullable values are absent when the fleet does not set them.
    /// </summary>
    public class FleetServiceSettings : NameIdentifierPair
    {
        /// <summary>
        ///     Whether the fleet's Preferred Service setting is active.
        /// </summary>
        public bool PreferredServiceEnabled { get; set; }

        /// <summary>
        ///     The customised message to display in the information popup for the Preferred option.
        /// </summary>
        public string PreferredServiceMessage { get; set; }

        public decimal? PreferredServiceMinimumFare { get; set; }

        public bool FixedPriceBidEnabled { get; set; }

        /// <summary>
        /// Null when the fleet sets no bid range.
        /// </summary>
        public int? FixedPriceBidRange { get; set; }

        public List<BookingPaymentMethod> PaymentMethods { get; set; }

        public BookingPaymentMethod DefaultPaymentMethod { get; set; }

        public bool TipsEnabled { get; set; }

        // 1.9.4
        public List<string> CarTypeIdentifiers { get; set; }

        /// <summary>
        /// Payment facilities offered by this fleet for bookings.
        /// </summary>
        public List<BookingPaymentFacility> BookingPaymentFacilities { get; set; }
    }
}
