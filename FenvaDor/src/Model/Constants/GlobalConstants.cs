/*
 * Gathers the string constants used to build web API request paths. Controller prefixes such as
 * api/Booking/ are joined with the bare action names that follow them, while the entries near the
 * end are complete paths from the root, some with a {0} slot for string.Format. Two values hold
 * Foursquare client settings. Because every member is const, its text is compiled into any other
 * assembly that uses it, so changing a value needs those users rebuilt.
 */
namespace FenvaDor.Model.Constants
{
    public static class GlobalConstants
    {
        /// <summary>
        /// No trailing slash here, unlike api/Booking/ or api/Customer/, so plain concatenation
        /// runs the words together: "api/Account" + "Authenticate" gives "api/AccountAuthenticate",
        /// and a separator has to be added when joining.
        /// </summary>
        public const string WEBAPI_CONTROLLER_ACCOUNT = "api/Account";

        public const string WEBAPI_ACTION_AUTHENTICATE = "Authenticate";

        public const string WEBAPI_ACTION_GET_ADVANCED_ACCOUNT_INFO_ALTERNATE = "GetAdvancedAccountInfoAlternate";

        public const string WEBAPI_ACTION_GET_ALTERNATE_ACCOUNT_TYPES = "GetAlternateTypes";

        public const string WEBAPI_ACTION_GETREQUIREDDETAILS = "GetRequiredDetails";

        public const string WEBAPI_ACTION_GETACCOUNTDETAILS = "GetAccountDetails";
        public const string FOUR_SQUARE_CLIENT_ID = "YOUR_FOURSQUARE_CLIENT_ID";
        public const string CLIENT_SECRET = "YOUR_FOURSQUARE_CLIENT_SECRET";
        /// <summary>
        /// Ends in a slash, so plain concatenation yields a path: "api/CustomerApp/" + "GetRemarks"
        /// gives "api/CustomerApp/GetRemarks".
        /// </summary>
        public const string WEBAPI_CONTROLLER_CUSTOMERAPP = "api/CustomerApp/";

        public const string WEBAPI_CONTROLLER_CUSTOMER = "api/Customer/";

        public const string WEBAPI_ACTION_HOSTREQUEST = "HostRequest";

        public const string WEBAPI_ACTION_GETREMARKS = "GetRemarks";

        public const string WEBAPI_ACTION_GETHOSTCONFIGURATION = "GetHostConfiguration";

        /// <summary>
        /// Like api/Account, this prefix has no trailing slash, so a separator is needed before an
        /// action name.
        /// </summary>
        public const string WEBAPI_CONTROLLER_PROMOTIONS = "api/PromotionCode";

        public const string WEBAPI_ACTION_GETCAMPAIGNDETAILS = "GetPromotionCampaignDetails";

        public const string WEBAPI_ACTION_GETACTIVEPROMOCODES = "GetActivePromoCodes";

        public const string WEBAPI_ACTION_GETPAYBACKCREDITSTATUS = "GetPaybackCreditStatus";

        public const string WEBAPI_ACTION_VERIFYPROMOCODE = "VerifyPromocode";

        public const string WEBAPI_ACTION_GETACTIVEBOOKINGPROMOCODES = "GetActiveBookingPromoCodes";

        public const string WEBAPI_ACTION_CHANGEDEFAULTS = "ChangeDefaults";

        public const string WEBAPI_ACTION_GETDEFAULTS = "GetDefaults";

        public const string WEBAPI_ACTION_CHANGEACCOUNTDETAILS = "ChangeAccountDetails";

        public const string WEBAPI_ACTION_GETPAYMENTGATEWAYSETTINGS = "GetPaymentGatewaySettings";
        public const string WEBAPI_CONTROLLER_REGISTRATION = "api/Registration/";

        public const string WEBAPI_ACTION_REGISTERCUSTOMER = "RegisterCustomer";

        public const string WEBAPI_ACTION_GETFAVOURITES = "GetFavourites";

        public const string WEBAPI_ACTION_APPCONFIGURATION = "AppConfiguration";

        public const string WEBAPI_ACTION_DELETEFAVOURITE = "DeleteFavourite";

        public const string WEBAPI_ACTION_ADDFAVOURITE = "AddFavourite";

        public const string WEBAPI_ACTION_UPDATEFAVOURITE = "UpdateFavourite";
        public const string WEBAPI_CONTROLLER_APPSESSION = "api/AppSession/";

        public const string WEBAPI_CONTROLLER_BOOKING = "api/Booking/";

        public const string WEBAPI_ACTION_BOOKINGHISTORY = "GetBookingHistory";

        public const string WEBAPI_ACTION_STATUSUPDATEFORBOOKINGS = "GetStatusUpdateForBookings";

        public const string WEBAPI_ACTION_SERVICEESTIMATE = "GetServiceEstimate";

        public const string WEBAPI_ACTION_NEARBYVEHICLES = "GetNearbyVehicles";

        /// <summary>
        /// Short names such as Create, Cancel and Update identify a route only together with a
        /// controller prefix; nothing in the constant itself ties it to one controller.
        /// </summary>
        public const string WEBAPI_ACTION_BOOKINGCREATE = "Create";

        public const string WEBAPI_ACTION_BOOKINGCANCEL = "Cancel";

        public const string WEBAPI_ACTION_BOOKINGRATETRIP = "RateTrip";

        public const string WEBAPI_ACTION_BOOKINGUPDATE = "Update";

        public const string WEBAPI_ACTION_SERVICEREQUEST = "ServiceRequest";

        public const string WEBAPI_ACTION_LOGIN = "Login";

        public const string WEBAPI_ACTION_OPENAUTHLOGIN = "OpenAuthLogin";

        public const string WEBAPI_ACTION_LOGOUT = "Logout";
        public const string WEBAPI_CONTROLLER_CREDITCARD = "api/CreditCard/";

        /// <summary>
        /// Get, Add and Remove likewise carry no controller of their own and only form a route once
        /// a prefix is put in front.
        /// </summary>
        public const string WEBAPI_ACTION_GET = "Get";

        public const string WEBAPI_ACTION_ADD = "Add";

        public const string WEBAPI_ACTION_REMOVE = "Remove";

        public const string WEBAPI_ACTION_GETDETAILS = "GetDetails";

        public const string WEBAPI_ACTION_CHANGEDETAILS = "ChangeDetails";

        public const string WEBAPI_ACTION_CHANGEPASSWORD = "ChangePassword";

        /// <summary>
        /// Same text as MessagingConstants.SEND_FORGOTTEN_PASSWORD_EMAIL, but the two are separate
        /// constants, so changing one leaves the other as it is.
        /// </summary>
        public const string WEBAPI_ACTION_FORGOTPASSWORD = "SendForgottenPasswordEmail";

        public const string WEBAPI_ACTION_ACCEPT_TERMS_AND_CONDITIONS = "AcceptTermsAndConditions";
        /// <summary>
        /// These three leave ACTION out of their names but are bare action names like the ones
        /// above.
        /// </summary>
        public const string WEBAPI_VERIFY_CUSTOMER = "VerifyCustomer";
        public const string WEBAPI_RESEND_SMS = "ResendVerification";
        public const string WEBAPI_CANCEL_REGISTRATION = "CancelRegistration";

        public const string WEBAPI_ACTION_RATEAPP = "RateApp";

        public const string WEBAPI_ACTION_GETSHAREAPPINFO = "GetShareAppDetails";

        public const string WEBAPI_ACTION_GETSERVICEDETAILS = "GetServiceProviderDetails";

        public const string WEBAPI_ACTION_CONFIGUREPUSH = "ConfigurePushNotifications";

        /// <summary>
        /// From here on, values are complete paths starting with "/", so they already carry their
        /// controller and need no prefix.
        /// </summary>
        public const string WEBAPI_ACTION_MELBEMEX_ADDRESS_LOOKUP = "/api/CustomerApp/AddressLookup";
        public const string WEBAPI_ACTION_MELBEMEX_LATLONG_TO_ADDRESS_LOOKUP ="/api/CustomerApp/LatLongToAddress";

        /// <summary>
        /// string.Format fills {0}: with 42 it gives "/api/Booking/42/GetBookingDriverPhoto".
        /// </summary>
        public const string WEB_API_GET_DRIVER_PHOTO = "/api/Booking/{0}/GetBookingDriverPhoto";
        public const string WEB_API_CREATE_RIDE_PAY_BOOKING = "/api/Booking/CreateRidePayBooking";
        /// <summary>
        /// Same {0} pattern as the driver photo path: formatting with 42 gives
        /// "/api/Booking/42/Status".
        /// </summary>
        public const string WEBAPI_ACTION_STATUS_UPDATE_FOR_SINGLE_BOOKING = "/api/Booking/{0}/Status";
        /// <summary>
        /// Full-path form of the GetShareAppDetails action, which WEBAPI_ACTION_GETSHAREAPPINFO
        /// also names as a bare action.
        /// </summary>
        public const string WEB_API_APP_SHARE_SETTINGS = "/api/AppSession/GetShareAppDetails";
        public const string GET_BOOKING_RATING_STATUS =  "/api/Booking/GetBookingRatingStatus";
    }
}
