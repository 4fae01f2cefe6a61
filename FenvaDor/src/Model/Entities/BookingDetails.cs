namespace FenvaDor.Model.Entities
{
    /// <summary>
    /// A booking with what the service adds to it: driver, vehicle, account, tip and options.
    /// </summary>
    public class BookingDetails : BookingSummary
    {
        public TipInfo Tip { get; set; }
        public bool IsPreferredService { get; set; }
        public Driver Driver { get; set; }
        public string VehicleRegistration { get; set; }
        public string TaxiCompanyName { get; set; }
        public BookingAccountDetails Account { get; set; }
        public AlternateAccountType AlternateAccount { get; set; }
        public BookingOptions Options { get; set; }
        public string PromoCode { get; set; }
        public string CurrencySymbol { get; set; }
        public bool IsPreferredDriver { get; set; }
        public string PreferredDriverNumber { get; set; }
        public bool IsRoamingBooking { get; set; }
    }
}
