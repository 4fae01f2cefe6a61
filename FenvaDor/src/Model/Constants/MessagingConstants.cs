/*
 * Defines string keys that name in-app notifications, such as screen requests, login and booking
 * outcomes, credit card and favourite results, plus two pieces of text shown to the user. As
 * strings, two keys are equal only when their text matches exactly, case included, so the constant
 * name carries no weight in matching. The key values in this class are all distinct from each
 * other, so no two constants collide. Being const, each value is compiled into any other assembly
 * that uses it.
 */
namespace FenvaDor.Model.Constants
{
    public static class MessagingConstants
    {
        public const string COMPLETE_LOGIN = "CompleteLogin";
        public const string CHECK_TANDCS_AND_DISCLAIMER_ACCEPTED = "CheckIfTAndCsAndDisclaimerAccepted";
        public const string NETWORK_UNAVAILABLE = "NetworkUnavailable";
        public const string NETWORK_AVAILABLE = "NetworkAvailable";
        public const string COST_CENTRE_SELECTED = "CostCentreSelected";

        public const string PLAY_ACCEPTED_SOUND = "PlayAcceptedSound";

        public const string PLAY_ON_APPROACH_SOUND = "PlayOnApproachSound";

        public const string CLEAR_FARE_ESTIMATE = "ClearFareEstimate";
        /// <summary>
        /// The text is spelled differently from the constant name; anything matching on the literal
        /// must copy this text exactly.
        /// </summary>
        public const string CLOSE_REGISTRATION_SCREEN = "CloseResgistrationScreen";
        public const string SELECTED_PAYMENT_METHOD = "SelectedPaymentMethod";
        public const string SELECTED_COPAYMENT_METHOD = "SelectedCoPaymentMethod";
        public const string CHECK_IF_PASSWORD_EMAIL_REQUIRED = "CheckIfPasswordEmailRequired";
        /// <summary>
        /// Same text as GlobalConstants.WEBAPI_ACTION_FORGOTPASSWORD, yet the two are separate
        /// constants and change independently.
        /// </summary>
        public const string SEND_FORGOTTEN_PASSWORD_EMAIL = "SendForgottenPasswordEmail";


        public const string DISPLAY_ACCOUNT_ENTRY_SCREEN = "DisplayAccountEntryScreen";

        /// <summary>
        /// The only value here starting in lower case; since string equality is case-sensitive,
        /// "NewAccountSelected" would not match it.
        /// </summary>
        public const string NEW_ACCOUNT_SELECTED = "newAccountSelected";

        public const string PROMPT_USER_FOR_ACCOUNT_ORDER_NUMBER = "PromptUserForAccountOrderNumber";


        /// <summary>
        /// The value drops the Prompt prefix that the constant name has.
        /// </summary>
        public const string PROMPT_COPAYMENT_FOR_ACCOUNT = "CoPaymentForAccount";


        public const string ORDER_NUMBER_ENTERED = "OrderNumberEntered";

        public const string COPAYMENT_ENTERED = "CoPaymentEntered";

        public const string ACCOUNT_DELETED = "AccountDeleted";

        /// <summary>
        /// The text reads Accountalidation rather than AccountValidation, and matching needs it
        /// exactly as written.
        /// </summary>
        public const string DISPLAY_ACCOUNT_VALIDATION_REMINDER = "DisplayAccountalidationReminder";

        public const string REGISTER_OPENAUTH_CUSTOMER = "RegisterOpenAuthCustomer";

        public const string SELECTED_CC_FOR_BOOKING = "SelectedCCForBooking";

        public const string SELECTED_CC_FOR_BOOKING_WITH_BOOKING_CREATION = "SelectedCCForBookingWithBookingCreation";

        /// <summary>
        /// The value says Fields where the constant name says Details.
        /// </summary>
        public const string REQUIRED_REGISTRATION_DETAILS_PROVIDED = "RequiredRegistrationFieldsProvided";


        public const string ALL_CREDIT_CARDS_DELETED = "AllCreditCardsDeleted";


        public const string DISPLAY_CC_ENTRY_SCREEN = "DisplayCCEntryScreen";

        public const string DISPLAY_CC_ENTRY_SCREEN_FROM_PREFERENCES = "DisplayCCEntryScreenFromPreferences";

        public const string DISPLAY_CARD_SCANNER = "DisplayCardScanner";

        /// <summary>
        /// The value names a card entry where the constant name says screen.
        /// </summary>
        public const string DISPLAY_DALVARIX_SCREEN = "DisplayDalvaRixCardEntry";

        public const string CREDIT_CARD_DETAILS_AVAILABLE = "CreditCardDetailsAvailable";

        public const string CREDIT_CARD_REGISTRATION_FAILED = "CreditCardRegistrationFailure";

        public const string DISPLAY_REGISTERED_CREDIT_CARDS_LIST = "DisplayRegisteredCreditCardsList";

        public const string DISPLAY_REGISTERED_CREDIT_CARDS_LIST_WITH_BOOKING_CREATION = "DisplayRegisteredCreditCardsListWithBookingCreation";
        /// <summary>
        /// The value says Failed where the constant name says Result.
        /// </summary>
        public const string DISPLAY_CARD_REGISTRATION_RESULT_MESSAGE = "DisplayCardRegistrationFailedMessage";
        public const string NEW_APP_SETTINGS_AVAILABLE = "NewAppSettingsAvailable";
        public const string CREDIT_CARD_REGISTERED_SUCCESSFULLY = "CreditCardRegisteredSuccessfully";

        public const string DISPLAY_CC_FAILURE = "DisplayCCFailure";

        public const string REGISTRATION_FAILURE = "RegistrationFailure";

        /// <summary>
        /// Same text as GlobalConstants.WEBAPI_ACTION_ADDFAVOURITE; changing one leaves the other
        /// unchanged.
        /// </summary>
        public const string ADD_FAVOURITE = "AddFavourite";

        public const string FAVOURITE_DELETED_SUCCESSFULLY = "FavouriteDeletedSuccessfully";

        /// <summary>
        /// The text reads Sved, so code matching on the literal must use that spelling.
        /// </summary>
        public const string FAVOURITE_SAVED_SUCCESSFULLY = "FavouriteSvedSuccessfully";

        public const string FAVOURITE_DELETION_FAILED = "FavouriteDeletionFailed";

        public const string FAVOURITE_SAVE_FAILED = "FavouriteSaveFailed";

        public const string REFRESH_FAVOURITES_LIST = "RefreshFavouritesList";

        public const string DISPLAY_INFO_REQUIRED_MESSAGE = "DisplayInformationRequiredMessage";

        public const string DEFAULT_CANCEL_CLICKED = "DefaultCancelClicked";

        /// <summary>
        /// Note the capital O in NewLOcationAvailable; a case-sensitive match needs it.
        /// </summary>
        public const string NEW_LOCATION_AVAILABLE = "NewLOcationAvailable";

        public const string FAVOURITE_SELECTED = "FavouriteSelected";


        public const string DISPLAY_CONFIRM_SCREEN = "DisplayConfirmScreen";

        public const string DISPLAY_SEARCH_SCREEN = "DisplaySearchScreen";

        public const string DISPLAY_LOGIN_SCREEN = "DisplayLoginScreen";


        public const string BOOKING_CANCELLED_SUCCESSFULLY = "BookingCancelledSuccessfully";


        public const string BOOKING_AUTO_DISCARDED = "BookingAutoDiscarded";

        public const string BOOKING_CREATION_FAILED = "BookingCreationFailed";

        public const string BOOKING_CREATION_FAILED_EXTERNAL_ACCOUNT_VALIDATION = "BookingCreationFailedExternalAccountValidation";

        public const string BOOKING_CANCELLATION_FAILED = "BookingCancellationFailed";


        public const string BOOKING_STATUS_UPDATE_AVAILABLE = "BookingStatusUpdateAvailable";

        /// <summary>
        /// The value lacks the Accept and PickedUp parts of the name and differs from
        /// BOOKING_STATUS_UPDATE_AVAILABLE only by the Summary suffix.
        /// </summary>
        public const string BOOKING_ACCEPT_PICKEDUP_STATUS_UPDATE_AVAILABLE_SUMMARY = "BookingStatusUpdateAvailableSummary";

        public const string BOOKING_CREATION_SUCCEEDED = "BookingCreationSucceeded";


        public const string BOOKING_ACCEPTED = "BookingAccepted";


        public const string CLEAR_CC_DETAILS = "ClearCCDetails";

        /// <summary>
        /// These three processing-message keys share the spelling Procerssing in their text, which
        /// any literal match must repeat.
        /// </summary>
        public const string CLOSE_GENERIC_PROCESSING_MESSAGE = "CloseGenericProcerssingMessage";

        public const string DISPLAY_GENERIC_PROCESSING_MESSAGE = "DisplayGenericProcerssingMessage";

        public const string DISPLAY_GENERIC_PROCESSING_MESSAGE_WITHOUT_TITLE = "DisplayGenericProcerssingMessageWithoutTitle";

        public const string NEW_MAP_LOCATION_SELECTED = "NewMapLocationSelected";

        public const string UPDATED_ADDRESS = "UpdatedAddress";

        /// <summary>
        /// The value reads CheckForCurrentBookings, with a For the constant name lacks.
        /// </summary>
        public const string CHECK_CURRENT_BOOKINGS = "CheckForCurrentBookings";

        public const string DISPLAY_NOTIFICATION = "DisplayNotification";

        public const string DISPLAY_IN_A_RUSH_NOTIFICATION = "DisplayInARushNotification";

        public const string DISPLAY_USER_MESSAGES = "DisplayUserMessages";

        public const string DISPLAY_USER_ALERT = "DisplayUserAlert";


        public const string DISPLAY_PASSWORD_ALERT = "DisplayPasswordAlert";


        public const string DISPLAY_PERSONAL_DETAILS_CHANGED_ALERT = "DisplayPersonalDetailsChangedAlert";


        public const string DISPLAY_USER_CCNAME_DUPLICATE = "DisplayUserCCNameDuplicate";

        public const string TIPS_UPDATED = "TipsUpdated";

        public const string TIPS_UPDATED_SETTINGS = "TipsSettingsUpdate";

        /// <summary>
        /// The value includes Roaming, which the constant name leaves out.
        /// </summary>
        public const string SELECTED_SETTINGS_FLEET_DETAILS = "SelectedRoamingFleetDetailsSettings";

        public const string SELECTED_SETTINGS_PAYMENT_METHOD = "SelectedSettingsPaymentMethod";

        public const string SELECTED_SETTINGS_PAYMENT_UPDATED = "SelectedSettingsPaymentUpdated";


        public const string SELECTED_ROAMING_TIP_DETAILS = "SelectedRoamingTipDetails";


        public const string SELECTED_FLEET_DETAILS = "SelectedFleetDetails";

        public const string SELECTED_TIP_DETAILS = "SelectedTipDetails";

        public const string REMARK_SELECTED = "RemarkSelected";

        public const string NEW_VEHICLE_STATUS_INFO_AVAILABLE = "NewVehiclesStatusInfoAvailable";

        public const string LOGIN_SUCCESS = "LoginSuccess";

        public const string LOGIN_COMPLETED = "LoginCompleted";

        public const string LOGOFF_SUCCESS = "LogOffSuccess";

        public const string LOGOFF_FAILED = "LogOffFailed";

        /// <summary>
        /// The text reads Passwpord, so a literal match must use that spelling.
        /// </summary>
        public const string PASSWORD_RETRIEVAL_FAILED = "PasswpordRetrievalFailed";

        public const string LOGIN_FAILED = "LoginFailed";

        public const string NON_VERIFIED_USER = "NonVerifiedUser";

        public const string FORGOTTEN_PASSWORD_EMAIL_SENT = "ForgottenPasswordEmailSent";


        /// <summary>
        /// Unlike the keys around it, this and the next constant are text shown to the user: a
        /// header and the prompt beneath it.
        /// </summary>
        public const string ALTERNATE_ACCOUNT_ADDRESS_CHANGE_PROMPT_HEADER = "Route Modified";




        /// <summary>
        /// {0} takes an account name via string.Format: with "Corporate" the middle reads
        /// "converted from Corporate account to a non-account trip".
        /// </summary>
        public const string ALTERNATE_ACCOUNT_ADDRESS_CHANGE_PROMPT = "You have modified the set route location.  If you proceed, your trip will be converted from {0} account to a non-account trip.  Proceed?";


        /// <summary>
        /// From here the values are notification keys again.
        /// </summary>
        public const string DISPLAY_DISCLAIMER = "DisplayDisclaimer";


        public const string DISPLAY_PRIVACY_POLICY = "DisplayPrivacyPolicy";


        public const string DISPLAY_TERMS_AND_CONDITIONS = "DisplayTermsAndConditions";


        public const string DISPLAY_RATE_APP_SCREEN = "DisplayRateAppScreen";

        public const string DISPLAY_GOOGLE_MAP = "DisplayGoogleMap";
    }
}
