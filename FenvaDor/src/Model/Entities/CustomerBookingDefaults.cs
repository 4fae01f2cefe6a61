/*
 * Default booking choices for a customer: payment method, fleet and car type IDs with temporary
 * counterparts, account and free-form permissions, an optional preferred driver number and a tip
 * ID.
 */
namespace FenvaDor.Model.Entities
{
    public class CustomerBookingDefaults
    {
        public Common.Enums.BookingPaymentMethod PaymentMethod { get; set; }

        public string FleetID { get; set; }

        public string CarTypeID { get; set; }

        public string TemporaryCarTypeID { get; set; }

        public string TemporaryFleetID { get; set; }

        public bool IsAccountAvailable { get; set; }

        public bool AllowFreeFormCostCentre { get; set; }

        public bool AllowFreeFormRemarks { get; set; }

        public bool OrderReferenceNumberRequired { get; set; }

        public int? PreferredDriverNumber { get; set; }

        public string TipID { get; set; }
    }
}
