/*
 * Holds the state behind the booking home screen: the current Booking, the chosen fleet, car type,
 * payment, tip, bid and promocode, plus visibility flags the view binds to. The constructor fills
 * in defaults, then subscribes to MessagingCenter messages for map selection, login success and
 * location updates. A successful login switches the UI to logged-in at once and loads the
 * customer's data in the background. AddMessageSubscriptions and RemoveMessageSubscriptions add
 * and drop a second, flag-guarded set of handlers for fleet selection and order-number entry.
 * Reset, ResetAlternateAccount and the fleet setters write their choices into both the booking and
 * the Device singleton.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using FenvaDor.Interfaces;
using FenvaDor.Managers;
using FenvaDor.Model.Common;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using FenvaDor.Utilities;
using Xamarin.Forms;
using Newtonsoft.Json;
using GalaSoft.MvvmLight.Command;
using System.Threading;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Linq.Expressions;
using System;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.ViewModels
{
    [JsonObject(MemberSerialization.OptOut)]
    public partial class HomeScreenViewModel : ViewModelBase, INotifyPropertyChanged
    {

        private ICommand _loginCommand;
        private ICommand _nextCommand;
        private ICommand _cancelBookingCommand;
        private ICommand _getFareEstimateCommand;
        private ICommand _bookTaxiCommand;
        private ICommand _acceptTAndCsCommand;
        private ICommand _removeDestinationCommand;
        private ICommand _updateBookingCommand;

        /// <summary>
        /// Replaced wholesale by each "NewLOcationAvailable" message; the constructor seeds it with
        /// an empty GEOStatus so it is never null before the first message.
        /// </summary>
        private GEOStatus _currentLocation;
        /// <summary>
        /// Set by every "NewMapLocationSelected" message, including when the user is logged out or
        /// service checks are skipped.
        /// </summary>
        private GEOStatus _selectedLocation;
        private bool _isLoggedIn;
        private Booking _currentBooking;
        private bool _showCancelButton;
        private bool _showAdditionalStops;
        /// <summary>
        /// True between a full AddMessageSubscriptions call and the next
        /// RemoveMessageSubscriptions; it keeps the handlers from being subscribed twice.
        /// </summary>
        private bool _allMessagesSubscribedTo;
        private FleetDetails _selectedFleet;
        private CarType _selectedCarType;
        private NameIdentifierPair _selectedRemark;
        private TipInfo _selectedTip;
        private FleetServiceSettings _fleetServiceSettings;
        /// <summary>
        /// Reset clears this flag together with the rest of the booking state.
        /// </summary>
        private bool _fareEstimateRequiredAfterDestionationSelected;
        private bool _showAddressEntry;
        /// <summary>
        /// Both callbacks are only stored and returned here; setting them raises no property
        /// change.
        /// </summary>
        private Action _updateSuccessCallback;
        private Action<Exception> _updateFailureCallback;

        /// <summary>
        /// Created in the constructor and public so other code can cancel or replace it.
        /// </summary>
        public CancellationTokenSource VehicleTs;

        [JsonIgnore]
        public string SearchInProgressLabel
        {
            get
            {
                // Returns the settable label below, whose default is "Updating pickup location".
                return ADDRESS_SEARCH_IN_PROGRESS_LABEL;
            }
        }
        [JsonIgnore]
        public List<Model.Common.Enums.BookingPaymentMethod> CoPaymentMethods
        {
            get
            {
                // A new list is built on every read, from the first source that has any methods:
                // the fleet's service settings, then the selected fleet, then a fixed fallback.
                // Account is never included from the first two sources, and duplicates are
                // dropped. For example, FleetServiceDetails methods [Cash, Account, Card, Cash]
                // give [Cash, Card]. If FleetServiceDetails has methods but all of them are
                // Account, the result is empty: the fleet and fallback branches are not tried.
                var paymentMethods = new List<Model.Common.Enums.BookingPaymentMethod>();

                if (FleetServiceDetails != null && FleetServiceDetails.PaymentMethods.Count > 0)
                {
                    foreach (var paymentMethod in FleetServiceDetails.PaymentMethods)
                    {
                        if (paymentMethod != Model.Common.Enums.BookingPaymentMethod.Account && !paymentMethods.Contains(paymentMethod))
                        {
                            paymentMethods.Add(paymentMethod);
                        }
                    }
                }
                else if (SelectedFleet != null && SelectedFleet.PaymentMethods.Count > 0)
                {
                    foreach (var paymentMethod in SelectedFleet.PaymentMethods)
                    {
                        if (paymentMethod != Model.Common.Enums.BookingPaymentMethod.Account && !paymentMethods.Contains(paymentMethod))
                        {
                            paymentMethods.Add(paymentMethod);
                        }
                    }
                }
                else
                {
                    // Fallback used only when neither source lists a method. Cash is always
                    // offered here, and Card only when the device has a default payment gateway.
                    paymentMethods.Add(Model.Common.Enums.BookingPaymentMethod.Cash);
                    if (Device.Instance.DefaultPaymentGateway != null)
                    {
                        paymentMethods.Add(Model.Common.Enums.BookingPaymentMethod.Card);
                    }
                }



                return paymentMethods;
            }
        }
                
        [JsonIgnore]
        public bool DisableFareEstimateCarouselUi { get; set; }

        private bool _showPickupAddress = true;

        private int _vehicleDistanceInMinutes = 15;

        private bool _showMessageDriverButton;
        private bool _showCallDriverButton;

        private bool _showDriverInfoLayout;

        private bool _showFareEstimate = true;
        private byte[] _driverBytes;
        private RelayCommand _getDriverPhotoCommand;

        private const int DistanceToCheckServiceResponse = 10000;
        private const int DistanceToCheckNonServiceAndRoamingAreasResponse = 500;
        private const string DefaultDestinationText = "Destination";
        private const string DefaultDestinationOptionalText = "Address";
        private const string DefaultDestinationRequiredText = "Required";
        [JsonIgnore]
        public Dictionary<int, int> AdditionalStopsButtonIDs = new Dictionary<int, int>();
        [JsonIgnore]
        public Dictionary<int, int> AdditionalStopsViewIDs = new Dictionary<int, int>();
        [JsonIgnore]
        public string ADDRESS_SEARCH_IN_PROGRESS_LABEL { get; set; } = "Updating pickup location";

        [JsonIgnore]
        private CancellationTokenSource _cts = new CancellationTokenSource();
        // Backing field for EstimateData
        private ServiceEstimateResponseData _estimateData = new ServiceEstimateResponseData();
        public ServiceEstimateResponseData EstimateData
        {
            get
            {
                return _estimateData;
            }
            set
            {
                // The setter reads value without a null check and writes into
                // CurrentBooking.Price, so the value, the booking and its Price must all be
                // non-null.
                _estimateData = value;
                CurrentBooking.CurrencySymbol = value.CurrencySymbol;
                // When no estimate is provided, the booking's estimate is cleared to null rather
                // than left holding an older figure; otherwise it takes the toll-inclusive amount.
                CurrentBooking.Price.Estimate = value.IsEstimationProvided ? value.IncTolls : (decimal?)null;
                this.RaisePropertyChanged(() => EstimateData);
                // ShowBidItem is notified as well, so bindings re-read it whenever the estimate
                // changes.
                this.RaisePropertyChanged(() => ShowBidItem);
            }
        }

        private bool _enableCreateBookingButton = true;
        [JsonIgnore]
        public bool SkipServiceAvailabilityCheck { get; set; }

        [JsonIgnore]
        public bool SkipValidationForPaymentType = true;
        private bool _showDriverRatingOptionsLayout;
        private bool _showLogInLayout;
        private bool _showLoggedInContainer;
        private bool _showRatingBar = true;
        private bool _showDetailsLabelLayout = true;
        private bool _showSecurityCode;
        private bool _showLicensePlate;
        private bool _showLicensePlateInDetails;
        private bool _showPickupTime;
        private bool _showBookingNumber;
        private bool _showBookingNumberInDetails;

        private bool _showPaymentType;
        private bool _showCarType;
        private bool _showTaxiCompany;
        private bool _showTip;
        private bool _showPreferredService;
        private bool _showRemarks;
        private bool _showBid;
        private bool _showDetailsLayout;
        private bool _showTopDetailsLayout;
        private bool _showTopSummaryLayout;
        private bool _showExpandMapIcon;
        private bool _bookingInProgress;
        private bool _showNonServiceAreaLayout;
        private BookingPrice _selectedBid;
        private bool _isAlternateAccountSelected;
        private CustomerPromocode _selectedPromocode;
        private bool _showDestination;
        private bool _showPromotionAdLayout;
        private string _promotionAdText;
        private string _alternateAccountName1;
        private string _alternateAccountName2;
        private string _alternateAccountName3;

        [JsonIgnore]
        public bool IsPreferredServiceDefault
        {
            get
            {
                // Always false; there is no setter.
                return false;
            }
        }

        [JsonIgnore]
        public bool IsAlternateAccountPreventingAddressChange
        {
            get
            {
                // True only when the booking carries an alternate account and the device also
                // holds that account's details; ResetAlternateAccount clears both.
                if (CurrentBooking.AlternateAccount != null && Device.Instance.AlternateAccountDetails != null)
                {
                    return true;
                }
                return false;
            }
        }

        [JsonIgnore]
        public bool IsPreferredServiceSelected
        {
            get
            {
                // No backing field: the value lives on CurrentBooking, so replacing the booking
                // changes what this returns without a change notification.
                return CurrentBooking.IsPreferredService;
            }
            set
            {
                CurrentBooking.IsPreferredService = value;
                this.RaisePropertyChanged(() => IsPreferredServiceSelected);
            }
        }

        [JsonIgnore]
        public bool DestinationOptional
        {
            get
            {
                // A missing service response, settings object or data at any level counts as "not
                // optional", because only an explicit true passes the comparison.
                return Device.Instance.ServiceResponseData?.ServiceSettings?.Data?.BookingDestinationOptional == true;
            }
        }

        public HomeScreenViewModel()
        {
            // The field is set directly so the location is non-null before any message can arrive.
            _currentLocation = new GEOStatus();
            ShowLoggedInContainer = false;
            ShowLoginLayout = true;
            // CurrentBooking must exist before the selections below, because setters such as
            // SelectedFleet and SelectedCCDetails write into the booking.
            CurrentBooking = new Booking();
            SelectedRemark = DefaultRemark;
            SelectedTip = DefaultTip;
            CurrentBooking.Pickup = new BookingLocation();
            DropOffAddress = new BookingLocation();
            SelectedBid = DefaultBid;
            SelectedPromocode = DefaultPromocode;
            ShowCancelButton = true;
            // Created here so that VehicleTs is never null once construction ends.
            VehicleTs = new CancellationTokenSource();
            SelectedPaymentMethod = DefaultPaymentMethod;
            SetDefaultFleet();
            // Subscribing comes last, so a handler cannot run against half-initialised state.
            AddMessageSubscribers();
        }

        private void AddMessageSubscribers()
        {
            MessagingCenter.Subscribe<GEOStatus>(this, "NewMapLocationSelected", (newGeoStatusInfo) =>
            {
                // Stored before the early return, so the field tracks the latest map selection
                // even while logged out.
                _selectedLocation = newGeoStatusInfo;
                // Don't refetch bookings, or get a new service check response, if not logged in or Skip Service Checks is true
                if (!_isLoggedIn || SkipServiceAvailabilityCheck)
                {
                    return;
                }
                // Is the new selected location inside the host/home area
                if (LocationHelper.Instance.IsLocationWithinHomeArea(newGeoStatusInfo))
                {
                    SwapUiFromNonServicedModeToNormal();
                }
            });

            MessagingCenter.Subscribe<LoginResponseData>(this, "LoginSuccess", async (LoginResponseData response) =>
            {
                try
                {
                    // A repeated LoginSuccess message is a no-op once IsLoggedIn is set.
                    if (IsLoggedIn)
                    {
                        return;
                    }

                    var isRoaming = false;
                    // The same last-known location is used for the first batch of loads and for
                    // the later favourites call.
                    var location = Device.Instance.LastKnownLocation;
                    // All five loads start here but are awaited only after the UI is switched to
                    // logged-in, so the screen updates without waiting on the network; a failure
                    // in any of them surfaces at the await below and is reported.
                    var task = Task.WhenAll(RetrieveUserDefaultsAsync(true), LoadRemarks(location), SetupFavourites(location), GetUserCreditCardsAsync(), GetClientSettings());

                    if (Device.Instance.IsRoamingLocation(location))
                    {
                        isRoaming = true;
                    }
                    // Queued on the main thread without waiting, so the lines that follow may run
                    // before IsLoggedIn actually becomes true.
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        IsLoggedIn = true;
                        ShowAddressEntry = true;
                        MessagingCenter.Send("", "LoginCompleted");
                    });

                    // Compared with false so that a missing service response takes the serviced
                    // branch; only an explicit "not serviced" shows the non-serviced UI.
                    if (Device.Instance.ServiceResponseData?.IsServiced == false)
                    {
                        ShowNonServicedAreaUi();
                    }
                    else
                    {
                        ShowServicedAreaUi();
                    }

                    // The customer is stored on the device and in the cache while the background
                    // loads are still running.
                    Device.Instance.CustomerDetails = response.Customer;
                    UserDetailsManager.AddDetailsToCache(response.Customer);

                    // We don't need to wait for REST calls to complete, but we want any error checking to go through this thread (ie catch error code ASP.NET 1060)
                    await task;

                    // These two loads start only after all five earlier loads finish. If one of
                    // those fails, the exception skips straight to the catch and these never run.
                    var recentFavouritesTask = Task.Run(() => SetupRecentlyCalledFavourites(location, isRoaming));
                    var journeyFaresTask = Task.Run(() => RetrieveJourneyFares());

                    // We want to call the active bookings REST if we're logged in, to double check for bookings that have completed in the background
                    // but don't care if we complete before everything else
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        // Sent on the main thread and not awaited, so the booking check can run in
                        // parallel with the two loads above.
                        MessagingCenter.Send("check", "CheckForCurrentBookings");
                    });


                    // Awaited so that a failure in either load also reaches the crash report
                    // below.
                    await Task.WhenAll(recentFavouritesTask, journeyFaresTask);
                }
                catch (Exception ex)
                {
                    // The handler is an async lambda that nothing awaits, so this catch is the
                    // only place its failures are seen.
                    SimpleIoc.Default.GetInstance<ICrashManager>().ReportEvent(ex, "Error on loading the customer's data");
                }

            });

            MessagingCenter.Subscribe<GEOStatus>(this, "NewLOcationAvailable", (newGeoStatusInfo) =>
            {
                // Only the field changes; no property notification is raised.
                _currentLocation = newGeoStatusInfo;
            });
        }

        /// <summary>
        /// Defines subscriptions to events from referenced ViewModels that require propegation up to HomeScreenView - Message Bus
        /// </summary>
        public void AddMessageSubscriptions(bool skipNonEssentialMessages = false)
        {
            // When true, nothing is subscribed and the flag stays unchanged, so a later call
            // without the skip still subscribes.
            if (skipNonEssentialMessages)
            {
                return;
            }

            // Messenger Subscribers, from VM's to HSV
            if (!_allMessagesSubscribedTo)
            {
                // This VM also receives the "SelectedFleetDetails" message that SetupDefaultFleet
                // sends when sendMessage is true, which runs the fleet and car-type setters again.
                MessagingCenter.Subscribe<SelectedFleetDetails>(this, "SelectedFleetDetails", (selectedFleetDetails) =>
                {
                    // The fleet is set before the car type. Its setter also refreshes
                    // FleetServiceDetails, the booking's fleet and the device's fleet.
                    SelectedFleet = selectedFleetDetails.SelectedFleet;
                    SelectedCarType = selectedFleetDetails.SelectedCarType;
                });

                // Completes the booking creation process on the HSV, once order number has been provided
                MessagingCenter.Subscribe<string>(this, "OrderNumberEntered", async (orderNumber) =>
                {
                    await CompleteBookingCreation();
                });

                // Set only after both subscriptions are made.
                _allMessagesSubscribedTo = true;
            }
        }

        public async Task ShareSettingsSetup()
        {
            // The share settings are saved in memory only when the header reports success; on
            // failure the earlier settings stay in place and nothing is reported.
            var response = await ShareAppManager.Instance.GetShareSettingsFromBase();
            if (response.Header.Success)
            {
                ShareAppManager.Instance.SaveShareAppSettingsToMemory(response.Data);
            }
        }

        public void RemoveMessageSubscriptions()
        {
            // Cleared so the next AddMessageSubscriptions call subscribes again.
            _allMessagesSubscribedTo = false;
            MessagingCenter.Unsubscribe<SelectedFleetDetails>(this, "SelectedFleetDetails");
            MessagingCenter.Unsubscribe<string>(this, "OrderNumberEntered");

        }

        public void Reset()
        {
            // Does nothing while logged out, so the booking is kept as it is.
            if (!IsLoggedIn)
            {
                return;
            }
            // The field is assigned directly, so no change notification is raised for
            // CurrentBooking. Every setter below then writes into the new booking.
            _currentBooking = new Booking();
            // Cleared so that SetDefaultFleetAndCarType below writes the car type into the new
            // booking, even when it is the one already selected.
            _selectedCarType = null;
            // Writes through to the new booking's Card.
            SelectedCCDetails = null;
            SelectedTip = DefaultTip;
            SelectedBid = DefaultBid;
            // Goes through the EstimateData setter, which copies the cleared currency and estimate
            // into the new booking.
            EstimateData = EstimateData.Clear();
            SelectedPromocode = DefaultPromocode;
            IsPreferredServiceSelected = false;
            ShowAddressEntry = true;
            SelectedRemark = DefaultRemark;
            _fareEstimateRequiredAfterDestionationSelected = false;
            Driver = null;
            ResetDestinationAddress();
            // The user's chosen location goes back to the device's last known location.
            Device.Instance.UserSelectedLocation = Device.Instance.LastKnownLocation;
            SetDefaultPaymentType();
            // Runs last, so SelectedFleet and the car type land on the new booking after every
            // other default is in place.
            SetDefaultFleetAndCarType();
        }

        public void ResetAlternateAccount()
        {
            // Both the booking's and the device's alternate-account data are cleared, so
            // IsAlternateAccountPreventingAddressChange becomes false.
            CurrentBooking.AlternateAccount = null;
            Device.Instance.AlternateAccountDetails = null;
            Device.Instance.AlternateAccountsUserSettings = null;
            IsAlternateAccountSelected = false;

            TriggerAvailableButtons();

            // Both the selection and the booking are set to the default, in case the selection
            // setter does not update the booking.
            SelectedPaymentMethod = DefaultPaymentMethod;
            CurrentBooking.PaymentMethod = DefaultPaymentMethod;

            // Extra stops are removed before the destination is reset.
            RemoveAllExtraStops();
            ResetDestinationAddress();
        }

        public void SetDefaultFleetAndCarType()
        {
            // The device-wide roaming flag picks the configuration: home fleets when not roaming,
            // remote fleets when roaming.
            if (!Device.Instance.IsRoaming)
            {
                if (Device.Instance.HomeSystemConfiguration?.Fleets?.Data?.Any() == true)
                {
                    // The configured default fleet is preferred, with the first listed fleet as
                    // fallback. With no fleets, SelectedFleet is left unchanged, but
                    // SetSelectedCarType still runs.
                    SelectedFleet = Device.Instance.DefaultHomeFleet ?? Device.Instance.HomeSystemConfiguration.Fleets.Data[0];
                }
            }
            else
            {
                if (Device.Instance.RemoteSystemConfiguration?.Fleets?.Data?.Any() == true)
                {
                    SelectedFleet = Device.Instance.DefaultRoamingFleet ?? Device.Instance.RemoteSystemConfiguration.Fleets.Data[0];
                }
            }

            SetSelectedCarType();
        }

        public void SetDefaultPaymentType()
        {
            SelectedPaymentMethod = DefaultPaymentMethod;
        }

        /// <summary>
        /// Unlike SetDefaultFleetAndCarType, this chooses home or remote by the given location
        /// rather than the device flag. A passed-in selectedFleetDetails is replaced whenever
        /// fleets exist, so the caller's value is only sent when no fleet is configured.
        /// </summary>
        private void SetupDefaultFleet(GEOStatus newGeoStatusInfo, SelectedFleetDetails selectedFleetDetails = null, bool sendMessage = false)
        {
            if (!Device.Instance.IsRoamingLocation(newGeoStatusInfo))
            {
                if (Device.Instance.HomeSystemConfiguration?.Fleets?.Data?.Any() == true)
                {
                    SelectedFleet = Device.Instance.DefaultHomeFleet ?? Device.Instance.HomeSystemConfiguration.Fleets.Data[0];
                    SetSelectedCarType();

                    // Built after SelectedFleet is set so the message carries the new fleet and
                    // its car type.
                    selectedFleetDetails = new SelectedFleetDetails
                    {
                        SelectedCarType = _selectedCarType,
                        SelectedFleet = _selectedFleet
                    };

                    // FleetServiceDetails is searched again by identifier, taking the first match.
                    // With no match, it keeps what the SelectedFleet setter assigned, which may be
                    // the previous fleet's settings.
                    if (Device.Instance.ServiceResponseData?.FleetSettings?.Data != null)
                    {
                        foreach (var fleetSettings in Device.Instance.ServiceResponseData.FleetSettings.Data)
                        {
                            if (fleetSettings.Identifier == _selectedFleet.Identifier)
                            {
                                FleetServiceDetails = fleetSettings;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                if (Device.Instance.RemoteSystemConfiguration?.Fleets?.Data?.Any() == true)
                {
                    SelectedFleet = Device.Instance.DefaultRoamingFleet ?? Device.Instance.RemoteSystemConfiguration.Fleets.Data[0];
                    SetSelectedCarType();

                    selectedFleetDetails = new SelectedFleetDetails
                    {
                        SelectedCarType = _selectedCarType,
                        SelectedFleet = _selectedFleet
                    };

                    if (Device.Instance.ServiceResponseData?.FleetSettings?.Data != null)
                    {
                        foreach (var fleetSettings in Device.Instance.ServiceResponseData.FleetSettings.Data)
                        {
                            if (fleetSettings.Identifier == _selectedFleet.Identifier)
                            {
                                FleetServiceDetails = fleetSettings;
                                break;
                            }
                        }
                    }
                }
            }

            // sendMessage defaults to false, so nothing is sent unless the caller asks. Any
            // exception from sending is swallowed.
            if (selectedFleetDetails != null && sendMessage)
            {
                try
                {
                    MessagingCenter.Send(selectedFleetDetails, "SelectedFleetDetails");
                }
                catch (Exception)
                {
                }
            }
        }

        [JsonIgnore]
        public bool ShowAddressEntry
        {
            get
            {
                return _showAddressEntry;
            }
            set
            {
                // Change notification is raised on every set, even when the value is unchanged.
                _showAddressEntry = value;
                this.RaisePropertyChanged(() => ShowAddressEntry);
            }
        }

        [JsonIgnore]
        public Action UpdateSuccessCallback
        {
            get
            {
                return _updateSuccessCallback;
            }
            set
            {
                _updateSuccessCallback = value;
            }
        }

        [JsonIgnore]
        public Action<Exception> UpdateFailureCallback
        {
            get
            {
                return _updateFailureCallback;
            }
            set
            {
                _updateFailureCallback = value;
            }
        }

        [JsonIgnore]
        public bool EnableCreateBookingButton
        {
            get
            {
                return _enableCreateBookingButton;
            }
            set
            {
                _enableCreateBookingButton = value;
                this.RaisePropertyChanged(() => EnableCreateBookingButton);
            }
        }

        [JsonIgnore]
        public bool ShowFareEstimate
        {
            get
            {
                return _showFareEstimate;
            }
            set
            {
                _showFareEstimate = value;
                this.RaisePropertyChanged(() => ShowFareEstimate);
            }
        }

        [JsonIgnore]
        public Model.Entities.CreditCardRegistration SelectedCCDetails
        {
            get
            {
                // Stored on CurrentBooking, so the value follows the booking and setting it raises
                // no change notification.
                return CurrentBooking.Card;
            }
            set
            {
                CurrentBooking.Card = value;
            }
        }

        [JsonIgnore]
        public FleetDetails SelectedFleet
        {
            get
            {
                return _selectedFleet;
            }
            set
            {
                // FleetServiceDetails changes only when matching settings are found, so an
                // unmatched fleet keeps the previous fleet's settings. The booking field must be
                // non-null, since its Fleet is written directly.
                _selectedFleet = value;

                var fleetSettings = GetFleetSettings(_selectedFleet);
                if (fleetSettings != null)
                {
                    FleetServiceDetails = fleetSettings;
                }

                _currentBooking.Fleet = _selectedFleet;
                // The fleet is also recorded on the device singleton, so it is visible outside
                // this view model.
                Device.Instance.FleetDetails = _selectedFleet;
                this.RaisePropertyChanged(() => SelectedFleet);
            }
        }

        private FleetServiceSettings GetFleetSettings(FleetDetails selectedFleet)
        {
            try
            {
                if (Device.Instance.ServiceResponseData?.FleetSettings?.Data != null)
                {

                    // The settings are copied to a list and the first entry with the fleet's
                    // identifier is taken. A null fleet throws here, which is caught below,
                    // reported, and yields null.
                    var fleetSettings = Device.Instance.ServiceResponseData.FleetSettings.Data.ToList().Find(fs => fs.Identifier == selectedFleet.Identifier);
                    if (fleetSettings == null)
                    {
                        // A missing match is reported as an event and the method returns null.
                        // When there is no settings data at all, it returns null without a report.
                        SimpleIoc.Default.GetInstance<ICrashManager>().ReportEvent(new Exception("GetFleetSettings in VM error"));
                    }
                    else
                    {
                        return fleetSettings;
                    }
                }
            }
            catch (Exception ex)
            {
                SimpleIoc.Default.GetInstance<ICrashManager>().ReportEvent(ex, "GetFleetSettings error");
            }

            return null;
        }
    }
}
