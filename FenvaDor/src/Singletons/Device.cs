/*
 * A single shared instance holds mutable state that other code sets and reads; nothing in this
 * class loads or saves it. Most members are plain auto-properties. The derived members are
 * recomputed on every read from the stored responses. The payment gateway and the roaming flag
 * come from ServiceResponseData. The default fleets and car types come from matching the booking
 * defaults' IDs against the home or remote system configuration. Any null link in those chains
 * gives null (false for IsRoaming) instead of an exception.
 */
using System.Collections.Generic;
using FenvaDor.Model.Common;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using FenvaDor.Utilities;

namespace FenvaDor.Singletons
{
    /// <summary>
    /// What the app knows of the device, its settings, its location and what the servers told it.
    /// </summary>
    public class Device
    {
        /// <summary>
        /// Created by the static initializer, so Instance never returns null; nothing in this class
        /// replaces it.
        /// </summary>
        private static Device _instance = new Device();
        public static Device Instance
        {
            get
            {
                return _instance;
            }
        }

        public string DeviceID { get; set; }
        public string DeviceOS { get; set; }
        public string DeviceType { get; set; }
        public string AppVersion { get; set; }
        public string TagName { get; set; }
        public string HomeSystemID { get; set; }
        public string HomeCity { get; set; }
        public string ThemeName { get; set; }
        /// <summary>
        /// ServiceCall and the place lookup pass this to every RestClient they build.
        /// </summary>
        public string SystemGroup { get; set; }
        /// <summary>
        /// ServiceCall uses this both to build its RestClient and as the url whenever a caller
        /// passes a blank one.
        /// </summary>
        public string DefaultHostURL { get; set; }
        public string GoogleBaseURL { get; set; }
        public string FourSquareBaseURL { get; set; }
        public string CityLat { get; set; }
        public string CityLng { get; set; }
        public int LCID { get; set; }

        /// <summary>
        /// The home screen sends the configuration request here, and it sends the nearby-vehicles
        /// request here whenever IsRoaming is false.
        /// </summary>
        public string HomeSystemURL { get; set; }
        public HostResponseData HostResponseData { get; set; }
        public GetHostConfigurationResponseData HomeSystemConfiguration { get; set; }
        public GetHostConfigurationResponseData RemoteSystemConfiguration { get; set; }
        public ConfigurationResponseData ConfigResponseData { get; set; }
        public ServiceResponseData ServiceResponseData { get; set; }
        public RemarksResponseData RemarksResponseData { get; set; }
        public GetServiceProviderDetailsResponseData ServiceProvidersContactDetails { get; set; }
        public ShareAppSettingsResponseData ShareAppSettings { get; set; }
        public PromotionCampaignDetails PromotionCampaign { get; set; }
        /// <summary>
        /// The service check's default payment gateway.
        /// </summary>
        public PaymentGatewaySettings DefaultPaymentGateway { get { return ServiceResponseData?.PaymentGateways?.Data?.Find(g => g.IsDefault); } }
        public TimeZone HomeTimeZoneInfo { get; set; }
        public TimeZone RoamingTimeZoneInfo { get; set; }

        /// <summary>
        /// Used as the location stamp on the place lookup and on the home configuration request.
        /// </summary>
        public GEOStatus LastKnownLocation { get; set; }
        public GEOStatus UserSelectedLocation { get; set; }
        /// <summary>
        /// The service check's answer: true while requests go to the roaming system.
        /// </summary>
        public bool IsRoaming { get { return ServiceResponseData?.IsRoaming == true; } }

        public string LastUsername { get; set; }
        public string LastPassword { get; set; }
        public bool PasswordChanged { get; set; }
        public LoginResponseData LoginResponse { get; set; }
        public CustomerDetails CustomerDetails { get; set; }
        public int NumberOfBookingsToBeDisplayed { get; set; }
        /// <summary>
        /// Starts as an empty list rather than null, so code can add to it or enumerate it before
        /// any bookings load.
        /// </summary>
        public List<Booking> CurrentBookings { get; set; } = new List<Booking>();

        /// <summary>
        /// The fleet in use: the home screen's selected fleet.
        /// </summary>
        public FleetDetails FleetDetails { get; set; }

        /// <summary>
        /// The fleets and car types of the customer's home and roaming booking defaults, looked up
        /// in the home and remote system configurations; null while either is missing.
        /// </summary>
        public FleetDetails DefaultHomeFleet { get { return DefaultFleet(HomeSystemConfiguration, DefaultHomePreferences); } }
        /// <summary>
        /// Same lookup as DefaultHomeFleet but against RemoteSystemConfiguration and the roaming
        /// defaults. For example, with FleetID "F2" and remote fleets F1 and F2, it gives F2; with
        /// no match it gives null.
        /// </summary>
        public FleetDetails DefaultRoamingFleet { get { return DefaultFleet(RemoteSystemConfiguration, DefaultRoamingPreferences); } }
        /// <summary>
        /// Recomputes DefaultHomeFleet and picks the car type whose Identifier equals the home
        /// defaults' CarTypeID. The lambda only runs once a fleet was found, and DefaultFleet
        /// returns null for null preferences, so DefaultHomePreferences is set at that point.
        /// </summary>
        public CarType DefualtHomeCarType { get { return DefaultHomeFleet?.CarTypes?.Find(c => c.Identifier == DefaultHomePreferences.CarTypeID); } }
        public CarType DefualtRoamingCarType { get { return DefaultRoamingFleet?.CarTypes?.Find(c => c.Identifier == DefaultRoamingPreferences.CarTypeID); } }
        public CustomerBookingDefaults DefaultHomePreferences { get; set; }
        public CustomerBookingDefaults DefaultRoamingPreferences { get; set; }
        public GetFavouritesResponseData FavouriteHomeLocations { get; set; }
        public GetFavouritesResponseData FavouriteRemoteLocations { get; set; }
        public CreditCardSchedule[] RegisteredHomeCreditCards { get; set; }
        public CreditCardSchedule[] RegisteredRemoteCreditCards { get; set; }

        public GetAccountDetailsResponseData AccountDetails { get; set; }
        public bool AccountRequiresValidation { get; set; }
        public GetAdvancedAccountInfoAlternateResultData AlternateAccountDetails { get; set; }
        public Dictionary<string, string> AlternateAccountsUserSettings { get; set; }

        private static FleetDetails DefaultFleet(GetHostConfigurationResponseData configuration, CustomerBookingDefaults preferences)
        {
            // Preferences are checked first, so a missing default never reaches the lambda. Find
            // gives the first fleet whose Identifier equals FleetID, or null. A null FleetID
            // matches only a fleet whose Identifier is also null.
            return preferences == null ? null : configuration?.Fleets?.Data?.Find(f => f.Identifier == preferences.FleetID);
        }

        /// <summary>
        /// True when the location lies outside the home system's boundary.
        /// </summary>
        public bool IsRoamingLocation(GEOLocation location)
        {
            // If HostResponseData or its boundary data is missing, null is passed on, and the
            // result then rests with CheckIfRoaming.
            return CheckIfRoaming.IsRoamingLocation(location, HostResponseData?.HomeSystemBoundaries?.Data);
        }
    }
}
