namespace FenvaDor.Model.Common
{
    /// <summary>
    /// This model class is used to store the settings featured by the host system
    /// </summary>
    public class AppSettingsHost
    {
        /// <summary>
        /// Whether the account book option is available for the app
        /// </summary>
        public bool ShowAccountBookingOption { get; set; }
        /// <summary>
        /// Feature switches supplied by the host system; each one controls whether the matching
        /// option is shown.
        /// </summary>
        public bool CallOnApproachEnabled { get; set; }
        public bool SMSOnApproachEnabled { get; set; }
        public bool CCPaymentGatewayEnabled { get; set; }
        public bool PreAuthoriseCreditCard { get; set; }
        public bool PromotionCodesEnabled { get; set; }
        /// <summary>
        /// Interval for refreshing payback credit status.
        /// </summary>
        public int PaybackCreditStatusUpdateInterval { get; set; }
        public bool PushNotificationEnabled { get; set; }
        public bool CallDriverEnabled { get; set; }
        public bool SMSDriverEnabled { get; set; }
        public bool PreferredDriverEnabled { get; set; }
    }
}
