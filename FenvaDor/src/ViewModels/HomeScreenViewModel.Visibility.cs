/*
 * Home-screen view-model state that decides which parts of the booking screen are visible and
 * keeps bound views in step with the current booking's pickup, stops and destination. Most flags
 * pair a stored bool with conditions read from CurrentBooking, device config or helpers, so a flag
 * can read false even after being set true. The grouped Update methods re-raise change
 * notifications for a location and every value derived from it. Setting DropOffAddress may write
 * the booking's destination, refreshes the destination bindings, then drops the current estimate
 * and bid and runs GetFareEstimateCommand again.
 */
using GalaSoft.MvvmLight;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using Newtonsoft.Json;
using System;
using GalaSoft.MvvmLight.Command;
using FenvaDor.Model.Requests;

namespace FenvaDor.ViewModels
{
    public partial class HomeScreenViewModel : ViewModelBase
    {
        /// <summary>
        /// Raises change notifications for the pickup address, its parts, their Show flags and the
        /// combined street-and-suburb values, so bound views re-read all of them in one call after
        /// the pickup changes.
        /// </summary>
        public void UpdatePickUpAddressUiElements()
        {
            RaisePropertyChanged(() => this.PickupAddress);
            RaisePropertyChanged(() => this.PickUpStreet);
            RaisePropertyChanged(() => this.PickUpSuburb);
            RaisePropertyChanged(() => this.PickUpPlace);

            RaisePropertyChanged(() => this.ShowPickUpStreet);
            RaisePropertyChanged(() => this.ShowPickUpSuburb);
            RaisePropertyChanged(() => this.ShowPickUpPlace);
            
            RaisePropertyChanged(() => this.ShowPickUpStreetAndSuburb);
            RaisePropertyChanged(() => this.PickUpStreetAndSuburb);
        }

        /// <summary>
        /// Only the stops list itself is re-announced; ShowExtraStops is not raised here.
        /// </summary>
        public void UpdateAdditionalStopsUiElements()
        {
            RaisePropertyChanged(() => this.AdditionalStopsAddresses);
        }

        /// <summary>
        /// Destination counterpart of UpdatePickUpAddressUiElements; the DropOffAddress setter
        /// calls it on every accepted change.
        /// </summary>
        public void UpdateDestinationUiElements()
        {
            RaisePropertyChanged(() => this.DropOffAddress);
            RaisePropertyChanged(() => this.DestinationStreet);
            RaisePropertyChanged(() => this.DestinationSuburb);
            RaisePropertyChanged(() => this.DestinationPlace);

            RaisePropertyChanged(() => this.ShowDestinationStreet);
            RaisePropertyChanged(() => this.ShowDestinationSuburb);
            RaisePropertyChanged(() => this.ShowDestinationPlace);

            RaisePropertyChanged(() => this.DestinationStreetAndSuburb);
            RaisePropertyChanged(() => this.ShowDestinationStreetAndSuburb);
        }
        /// <summary>
        /// Reads straight from CurrentBooking.Destination, and JsonIgnore keeps it out of
        /// Newtonsoft serialization so the destination is only held by the booking.
        /// </summary>
        [JsonIgnore]
        public BookingLocation DropOffAddress
        {
            get
            {
                return CurrentBooking.Destination;
            }

            set
            {

                // Uses the == defined for BookingLocation. On an equal value nothing is refreshed
                // and no new estimate is requested.
                if (CurrentBooking.Destination == value)
                {
                    return;
                }

                // The destination is stored only while no booking is in progress and the booking
                // has no identifier; a null Identifier counts as empty. When either check fails
                // the value is not stored, yet the bindings are still refreshed and a new estimate
                // still runs.
                if(!BookingInProgress)
                {
                    if(string.IsNullOrEmpty(_currentBooking.Identifier?.Identifier))
                    {
                        CurrentBooking.Destination = value;
                    }
                }

                UpdateDestinationUiElements();

                // Order matters: pending estimate work is cancelled first, then the carousel is
                // disabled and the estimate cleared before SelectedBid is reset, because
                // DefaultBid reads EstimateData and so must see the cleared data. The fare
                // estimate command runs last, against the new state.
                _cts?.Cancel();
                DisableFareEstimateCarouselUi = true;
                EstimateData = EstimateData.Clear();
                SelectedBid = DefaultBid;
                GetFareEstimateCommand.Execute(null);
            }
        }

        /// <summary>
        /// Raises no notification for itself; it only flips the layout flags. Logging in does not
        /// touch ShowNonServiceAreaLayout, while logging out hides it along with the address entry
        /// and the logged-in container.
        /// </summary>
        public bool IsLoggedIn
        {
            get
            {
                return _isLoggedIn;
            }
            set
            {
                _isLoggedIn = value;
                if (_isLoggedIn)
                {
                    ShowAddressEntry = true;
                    ShowLoggedInContainer = true;
                    ShowLoginLayout = false;
                }
                else
                {
                    ShowLoggedInContainer = false;
                    ShowLoginLayout = true;
                    ShowNonServiceAreaLayout = false;
                    ShowAddressEntry = false;
                }
            }
        }

        /// <summary>
        /// The equality guard means assigning the current value raises no notification.
        /// </summary>
        [JsonIgnore]
        public bool ShowLoginLayout
        {
            get
            {
                return _showLogInLayout;
            }
            set
            {
                if (_showLogInLayout == value)
                {
                    return;
                }
                _showLogInLayout = value;
                RaisePropertyChanged(() => ShowLoginLayout);
            }
        }

        [JsonIgnore]
        public bool ShowLoggedInContainer
        {
            get
            {
                return _showLoggedInContainer;
            }
            set
            {
                if (_showLoggedInContainer == value)
                {
                    return;
                }
                _showLoggedInContainer = value;
                RaisePropertyChanged(() => ShowLoggedInContainer);
            }
        }

        /// <summary>
        /// Reads false when the device has no config response yet or the flag is not set.
        /// </summary>
        [JsonIgnore]
        public bool ShowFaceBookLogin => Device.Instance.ConfigResponseData?.FacebookLoginEnabled ?? false;

        /// <summary>
        /// A null stops array makes the comparison false, so null and empty both hide the stops;
        /// for example two stops give true.
        /// </summary>
        [JsonIgnore]
        public bool ShowExtraStops => CurrentBooking.ExtraStops?.Length > 0;

        /// <summary>
        /// The getter also needs a non-blank security code on the booking, so setting true with a
        /// blank code still reads false.
        /// </summary>
        [JsonIgnore]
        public bool ShowSecurityCode
        {
            get
            {
                return _showSecurityCode && !string.IsNullOrWhiteSpace(CurrentBooking.RCCISecurityCode);
            }
            set
            {
                _showSecurityCode = value;
                RaisePropertyChanged(() => ShowSecurityCode);
            }
        }

        /// <summary>
        /// Unlike the guarded setters, this one and most below raise a notification on every
        /// assignment, even when the value is unchanged.
        /// </summary>
        [JsonIgnore]
        public bool ShowLicensePlate
        {
            get
            {
                return _showLicensePlate;
            }
            set
            {
                _showLicensePlate = value;
                RaisePropertyChanged(() => ShowLicensePlate);
            }
        }

        /// <summary>
        /// Also needs a non-blank vehicle registration on the booking before it reads true.
        /// </summary>
        [JsonIgnore]
        public bool ShowLicensePlateInDetails
        {
            get
            {
                return _showLicensePlateInDetails && !string.IsNullOrWhiteSpace(CurrentBooking.VehicleRegistration);
            }
            set
            {
                _showLicensePlateInDetails = value;
                RaisePropertyChanged(() => ShowLicensePlateInDetails);
            }
        }

        [JsonIgnore]
        public bool ShowPickupTime
        {
            get
            {
                return _showPickupTime;
            }
            set
            {
                _showPickupTime = value;
                RaisePropertyChanged(() => ShowPickupTime);
            }
        }

        [JsonIgnore]
        public bool ShowBookingNumber
        {
            get
            {
                return _showBookingNumber;
            }
            set
            {
                _showBookingNumber = value;
                RaisePropertyChanged(() => ShowBookingNumber);
            }
        }

        [JsonIgnore]
        public bool ShowBookingNumberInDetails
        {
            get
            {
                return _showBookingNumberInDetails;
            }
            set
            {
                _showBookingNumberInDetails = value;
                RaisePropertyChanged(() => ShowBookingNumberInDetails);
            }
        }

        [JsonIgnore]
        public bool ShowPaymentType
        {
            get
            {
                return _showPaymentType;
            }
            set
            {
                _showPaymentType = value;
                RaisePropertyChanged(() => ShowPaymentType);
            }
        }

        [JsonIgnore]
        public bool ShowCarType
        {
            get
            {
                return _showCarType;
            }
            set
            {
                _showCarType = value;
                RaisePropertyChanged(() => ShowCarType);
            }
        }

        [JsonIgnore]
        public bool ShowTaxiCompany
        {
            get
            {
                return _showTaxiCompany;
            }
            set
            {
                _showTaxiCompany = value;
                RaisePropertyChanged(() => ShowTaxiCompany);
            }
        }

        /// <summary>
        /// Reads true only when the stored flag is set, the booking has tips enabled, it is paid by
        /// card and the common helper reports tips enabled; for example a cash booking always reads
        /// false.
        /// </summary>
        [JsonIgnore]
        public bool ShowTip
        {
            get
            {
                return _showTip && CurrentBooking.TipsEnabled && CurrentBooking.PaymentMethod == BookingPaymentMethod.Card && MelbeMex.Helpers.Portable.CommonHelper.Instance.IsTipsEnabled();
            }
            set
            {
                _showTip = value;
                RaisePropertyChanged(() => ShowTip);
            }
        }

        /// <summary>
        /// Needs the stored flag, preferred service enabled on the booking and card payment. The
        /// setter also refreshes ShowPreferredServiceArrow, since that binding depends on this
        /// flag.
        /// </summary>
        [JsonIgnore]
        public bool ShowPreferredService
        {
            get
            {
                return _showPreferredService && CurrentBooking.IsPreferredServiceEnabled && CurrentBooking.PaymentMethod == BookingPaymentMethod.Card;
            }
            set
            {
                _showPreferredService = value;
                RaisePropertyChanged(() => ShowPreferredService);
                UpdatePreferredServiceArrow();
            }
        }

        /// <summary>
        /// Callable on its own when the preferred-service state changes without going through the
        /// ShowPreferredService setter.
        /// </summary>
        public void UpdatePreferredServiceArrow()
        {
            RaisePropertyChanged(() => this.ShowPreferredServiceArrow);
        }

        [JsonIgnore]
        public bool ShowRemarks
        {
            get
            {
                return _showRemarks;
            }
            set
            {
                _showRemarks = value;
                RaisePropertyChanged(() => ShowRemarks);
            }
        }

        /// <summary>
        /// Hidden until bidding is enabled on the booking and CheckIfAddressProvided accepts the
        /// current destination.
        /// </summary>
        [JsonIgnore]
        public bool ShowBid
        {
            get
            {
                return _showBid && CurrentBooking.BidEnabled && CheckIfAddressProvided(CurrentBooking.Destination);
            }
            set
            {
                _showBid = value;
                RaisePropertyChanged(() => ShowBid);
            }
        }

        [JsonIgnore]
        public bool ShowDetailsLayout
        {
            get
            {
                return _showDetailsLayout;
            }
            set
            {
                _showDetailsLayout = value;
                RaisePropertyChanged(() => ShowDetailsLayout);
            }
        }

        /// <summary>
        /// Unlike its neighbours this property has no JsonIgnore, so Newtonsoft includes it when
        /// the view model is serialized.
        /// </summary>
        public bool ShowDetailsLabelLayout
        {
            get
            {
                return _showDetailsLabelLayout;
            }
            set 
            {
                _showDetailsLabelLayout = value;
                RaisePropertyChanged(() => ShowDetailsLabelLayout);
            }
        }

        [JsonIgnore]
        public bool ShowTopDetailsLayout
        {
            get
            {
                return _showTopDetailsLayout;
            }
            set
            {
                _showTopDetailsLayout = value;
                RaisePropertyChanged(() => ShowTopDetailsLayout);
            }
        }

        [JsonIgnore]
        public bool ShowTopSummaryLayout
        {
            get
            {
                return _showTopSummaryLayout;
            }
            set
            {
                _showTopSummaryLayout = value;
                RaisePropertyChanged(() => ShowTopSummaryLayout);
            }
        }

        [JsonIgnore]
        public bool ShowExpandMapIcon
        {
            get
            {
                return _showExpandMapIcon;
            }
            set
            {
                _showExpandMapIcon = value;
                RaisePropertyChanged(() => ShowExpandMapIcon);
            }
        }

        [JsonIgnore]
        public bool ShowPickupAddress
        {
            get
            {
                return _showPickupAddress;
            }
            set
            {
                _showPickupAddress = value;
                RaisePropertyChanged(() => ShowPickupAddress);
            }
        }

        /// <summary>
        /// Guarded like ShowLoginLayout, so repeated assignments of the same value raise nothing.
        /// </summary>
        [JsonIgnore]
        public bool ShowAdditionalStops
        {
            get
            {
                return _showAdditionalStops;
            }
            set
            {
                if (_showAdditionalStops == value)
                {
                    return;
                }
                _showAdditionalStops = value;
                RaisePropertyChanged(() => ShowAdditionalStops);
            }
        }

        /// <summary>
        /// Raises no notification and is serialized. The DropOffAddress setter reads it to decide
        /// whether a new destination may be stored.
        /// </summary>
        public bool BookingInProgress
        {
            get
            {
                return _bookingInProgress;
            }
            set
            {
                _bookingInProgress = value;
            }
        }

        /// <summary>
        /// Plain auto-properties with no change notification; bindings will not see changes to them
        /// on their own.
        /// </summary>
        [JsonIgnore]
        public bool IsConfirmationScreen
        {
            get;
            set;
        }

        [JsonIgnore]
        public bool BookingCancelationInProgress
        {
            get;
            set;
        }

        /// <summary>
        /// Besides its own setter, the IsLoggedIn setter clears this flag when the user logs out.
        /// </summary>
        [JsonIgnore]
        public bool ShowNonServiceAreaLayout
        {
            get
            {
                return _showNonServiceAreaLayout;
            }
            set
            {
                if (_showNonServiceAreaLayout == value)
                {
                    return;
                }
                _showNonServiceAreaLayout = value;
                RaisePropertyChanged(() => ShowNonServiceAreaLayout);
            }
        }

        /// <summary>
        /// Computed from the booking on each read with no notification of its own, so views see a
        /// change only when the property is raised elsewhere.
        /// </summary>
        [JsonIgnore]
        public bool ShowPreferredDriver => CurrentBooking.IsPreferredDriver;

        [JsonIgnore]
        public bool ShowPromoCode => !string.IsNullOrWhiteSpace(CurrentBooking.PromoCode);

        /// <summary>
        /// Builds a new price on each read with type None and no amount. Estimate is IncTolls only
        /// when an estimate is provided, for example 25.50 gives Estimate 25.50, otherwise it is
        /// null.
        /// </summary>
        [JsonIgnore]
        public BookingPrice DefaultBid =>
                new BookingPrice
                {
                    Type = BookingPriceType.None,
                    Estimate = EstimateData.IsEstimationProvided ? (decimal?)EstimateData.IncTolls : null,
                    Amount = null
                };
    }
}
