/*
 * Holds the booking options and commands of the home screen view model. Bid, tip, promo code and
 * destination selections are written through to CurrentBooking and raise change notifications. A
 * set of Show properties decides which option items the screen lists, by combining the selected
 * payment method, the feature list in Device.Instance.ConfigResponseData (read through
 * CheckBaseVisibilitySettingsEnabled) and flags on CurrentBooking. The commands are built on first
 * read and cached in backing fields; they call BookingUtilities or App.AppRequestService and reach
 * views through MessagingCenter string keys, posting UI work with BeginInvokeOnMainThread. Bid and
 * tip are linked: a provided bid resets the tip to none, and a provided tip puts the bid back to
 * DefaultBid.
 */
namespace FenvaDor.ViewModels
{
    using GalaSoft.MvvmLight;
    using GalaSoft.MvvmLight.Ioc;
    using FenvaDor.Interfaces;
    using FenvaDor.Model.Common.Enums;
    using FenvaDor.Model.Entities;
    using FenvaDor.Model.Responses;
    using FenvaDor.Singletons;
    using FenvaDor.Utilities;
    using MelbeMex.Helpers.Portable;
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Input;
    using Xamarin.Forms;
    using Device = FenvaDor.Singletons.Device;

    public partial class HomeScreenViewModel : ViewModelBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Writes the chosen price to the backing field and to CurrentBooking.Price, so the booking
        /// that the commands below send carries it. When the bid is provided, the tip is reset to a
        /// TipType.None instance both in the field and on the booking. The field is assigned
        /// directly rather than through SelectedTip, so the tip setter and its own bid reset do not
        /// run from here.
        /// </summary>
        public BookingPrice SelectedBid
        {
            get
            {
                return _selectedBid;
            }

            set
            {
                _selectedBid = value;
                CurrentBooking.Price = value;
                RaisePropertyChanged(() => SelectedBid);

                // If we are using the new Quote Now Pay Later then we need to set up this flag to allow the user to select both.
                if (SelectedBid.IsBidProvided)
                {
                    _selectedTip = new TipInfo { TipType = TipType.None };
                    CurrentBooking.Tip = new TipInfo { TipType = TipType.None };
                    RaisePropertyChanged(() => SelectedTip);
                }
            }
        }

        /// <summary>
        /// Looks up the customer's saved tip. The home or roaming preferences are chosen by
        /// Device.Instance.IsRoaming. The first tip in ServiceResponseData.Tips.Data whose
        /// Identifier equals the preferences' TipID is returned. With no preferences, no tip list
        /// or no match, a new TipInfo with TipType.None comes back instead, so this getter never
        /// returns null. Each read builds its result anew.
        /// </summary>
        [JsonIgnore]
        public TipInfo DefaultTip
        {
            get
            {
                CustomerBookingDefaults preferences = null;

                // A null preference set for the current mode leaves preferences null, which skips
                // the search entirely.
                if (!Device.Instance.IsRoaming)
                {
                    if (Device.Instance.DefaultHomePreferences != null)
                    {
                        preferences = Device.Instance.DefaultHomePreferences;
                    }
                }
                else
                {
                    if (Device.Instance.DefaultRoamingPreferences != null)
                    {
                        preferences = Device.Instance.DefaultRoamingPreferences;
                    }
                }

                TipInfo matchingTip = null;

                if (preferences != null)
                {
                    if (Device.Instance.ServiceResponseData?.Tips != null)
                    {
                        // The scan stops at the first match, so duplicate identifiers resolve to
                        // the earliest entry in the list.
                        foreach (var tip in Device.Instance.ServiceResponseData.Tips.Data)
                        {
                            if (tip.Identifier == preferences.TipID)
                            {
                                matchingTip = tip;
                                break;
                            }
                        }
                    }
                }

                return matchingTip ??
                       new TipInfo
                           {
                               TipType = TipType.None,
                           };
            }
        }

        public bool IsAlternateAccountSelected
        {
            get
            {
                return _isAlternateAccountSelected;
            }

            set
            {
                _isAlternateAccountSelected = value;
                RaisePropertyChanged(() => IsAlternateAccountSelected);
            }
        }

        /// <summary>
        /// Mirrors SelectedBid: the tip goes to the field and to CurrentBooking.Tip. A provided tip
        /// writes DefaultBid into both the bid field and CurrentBooking.Price, again without
        /// passing through the SelectedBid setter.
        /// </summary>
        public TipInfo SelectedTip
        {
            get
            {
                return _selectedTip;
            }

            set
            {
                _selectedTip = value;
                CurrentBooking.Tip = value;
                RaisePropertyChanged(() => SelectedTip);

                // If we are using the new Quote Now Pay Later then we need to set up this flag to allow the user to select both.
                if (SelectedTip.IsProvided)
                {
                    _selectedBid = DefaultBid;
                    CurrentBooking.Price = DefaultBid;
                    RaisePropertyChanged(() => SelectedBid);
                }
            }
        }

        /// <summary>
        /// Each read returns a separate promo code instance with an empty PromotionCode.
        /// </summary>
        [JsonIgnore]
        public CustomerPromocode DefaultPromocode
        {
            get
            {
                return new CustomerPromocode { PromotionCode = string.Empty };
            }
        }

        public CustomerPromocode SelectedPromocode
        {
            get
            {
                return _selectedPromocode;
            }

            set
            {
                _selectedPromocode = value;
                // A null selection is stored on the booking as an empty string, never as null.
                CurrentBooking.PromoCode = value != null ? value.PromotionCode : string.Empty;
                RaisePropertyChanged(() => SelectedPromocode);
            }
        }

        /// <summary>
        /// Reads true only when the booking's destination has usable coordinates (see
        /// CheckIfAddressProvided) and the flag is set. Setting true therefore does not show the
        /// destination on its own.
        /// </summary>
        [JsonIgnore]
        public bool ShowDestination
        {
            get
            {
                return CheckIfAddressProvided(CurrentBooking.Destination) && _showDestination;
            }

            set
            {
                _showDestination = value;
                RaisePropertyChanged(() => ShowDestination);
            }
        }

        /// <summary>
        /// Reads false whenever CommonHelper returns blank ad text, even if the flag is set.
        /// Setting true refreshes PromotionAdText first, so the text is in place before the
        /// visibility change is raised; setting false leaves the previous text as it was.
        /// </summary>
        public bool ShowPromotionAdLayout
        {
            get
            {
                return _showPromotionAdLayout && !string.IsNullOrWhiteSpace(CommonHelper.Instance.GetPromotionalAdText());
            }

            set
            {
                if (value)
                {
                    PromotionAdText = CommonHelper.Instance.GetPromotionalAdText();
                }

                // MvvmLight's Set assigns the field and raises the change only when the new value
                // differs from the stored one.
                Set(() => ShowPromotionAdLayout, ref _showPromotionAdLayout, value);
            }
        }

        public string PromotionAdText
        {
            get
            {
                return _promotionAdText;
            }

            set
            {
                Set(() => PromotionAdText, ref _promotionAdText, value);
            }
        }

        public string AlternateAccountName1
        {
            get
            {
                return _alternateAccountName1;
            }

            set
            {
                _alternateAccountName1 = value;
                RaisePropertyChanged(() => AlternateAccountName1);
            }
        }

        public string AlternateAccountName2
        {
            get
            {
                return _alternateAccountName2;
            }

            set
            {
                _alternateAccountName2 = value;
                RaisePropertyChanged(() => AlternateAccountName2);
            }
        }

        public string AlternateAccountName3
        {
            get
            {
                return _alternateAccountName3;
            }

            set
            {
                _alternateAccountName3 = value;
                RaisePropertyChanged(() => AlternateAccountName3);
            }
        }

        /// <summary>
        /// The Show properties are computed, so nothing notifies the view when their inputs change.
        /// Calling this makes bindings re-read the fare estimate, promo code and payment method
        /// items; the other Show items are not raised here.
        /// </summary>
        public void TriggerAvailableButtons()
        {
            RaisePropertyChanged(() => ShowFareEstimateItem);
            RaisePropertyChanged(() => ShowPromoCodesItem);
            RaisePropertyChanged(() => ShowPaymentMethodItem);
        }

        /// <summary>
        /// Needs one of the four listed payment methods, the FareEstimate feature in config, price
        /// quotes turned off, the ShowFareEstimate flag and no alternate account on the booking.
        /// Any single failing condition hides the item.
        /// </summary>
        [JsonIgnore]
        public bool ShowFareEstimateItem
        {
            get
            {
                return (SelectedPaymentMethod == BookingPaymentMethod.Cash ||
                        SelectedPaymentMethod == BookingPaymentMethod.Card ||
                        SelectedPaymentMethod == BookingPaymentMethod.Account ||
                        SelectedPaymentMethod == BookingPaymentMethod.Other) &&
                       CheckBaseVisibilitySettingsEnabled(BookingFeatureType.FareEstimate) && !IsPriceQuoteEnabled &&
                       ShowFareEstimate && CurrentBooking.AlternateAccount == null;
            }
        }
        
        /// <summary>
        /// Car type ignores the alternate account and only needs an allowed payment method plus the
        /// CarType feature.
        /// </summary>
        [JsonIgnore]
        public bool ShowCarTypeItem
        {
            get
            {
                return (SelectedPaymentMethod == BookingPaymentMethod.Cash ||
                        SelectedPaymentMethod == BookingPaymentMethod.Card ||
                        SelectedPaymentMethod == BookingPaymentMethod.Account ||
                        SelectedPaymentMethod == BookingPaymentMethod.Other) &&
                       CheckBaseVisibilitySettingsEnabled(BookingFeatureType.CarType);
            }
        }

        /// <summary>
        /// Same shape as the car type check, gated by the Remarks feature instead.
        /// </summary>
        [JsonIgnore]
        public bool ShowRemarksItem
        {
            get
            {
                return (SelectedPaymentMethod == BookingPaymentMethod.Cash ||
                        SelectedPaymentMethod == BookingPaymentMethod.Card ||
                        SelectedPaymentMethod == BookingPaymentMethod.Account ||
                        SelectedPaymentMethod == BookingPaymentMethod.Other) &&
                       CheckBaseVisibilitySettingsEnabled(BookingFeatureType.Remarks);
            }
        }

        /// <summary>
        /// Hidden while an alternate account is set on the booking, in addition to the payment
        /// method and feature checks.
        /// </summary>
        [JsonIgnore]
        public bool ShowPaymentMethodItem
        {
            get
            {
                return (SelectedPaymentMethod == BookingPaymentMethod.Cash ||
                        SelectedPaymentMethod == BookingPaymentMethod.Card ||
                        SelectedPaymentMethod == BookingPaymentMethod.Account ||
                        SelectedPaymentMethod == BookingPaymentMethod.Other) &&
                       CheckBaseVisibilitySettingsEnabled(BookingFeatureType.PaymentMethod) && CurrentBooking.AlternateAccount == null;
            }
        }

        /// <summary>
        /// Needs the AlternateAccount feature and at least one configured alternate account type. A
        /// null config returns false, and a null type list makes the nullable count comparison
        /// false as well.
        /// </summary>
        [JsonIgnore]
        public bool ShowAlternateAccountItem
        {
            get
            {
                if (CheckBaseVisibilitySettingsEnabled(BookingFeatureType.AlternateAccount))
                {
                    var config = Device.Instance.ConfigResponseData;
                    if (config == null)
                    {
                        return false;
                    }

                    return config.AlternateAccountTypes?.Count > 0;
                }

                return false;
            }
        }

        /// <summary>
        /// Besides an allowed payment method, the drop-off must be a real destination. It must be
        /// non-null, its street name must not equal DefaultDestinationText and its locality must
        /// not equal DefaultDestinationRequiredText (both compared case-insensitively), and its
        /// text must not be blank. The Bid feature, a provided estimate and
        /// CurrentBooking.BidEnabled are also required. The conditions short-circuit left to right,
        /// so the null check runs before the member reads that follow it.
        /// </summary>
        [JsonIgnore]
        public bool ShowBidItem
        {
            get
            {
                //Proper conditions for showing of the Bid

                return (SelectedPaymentMethod == BookingPaymentMethod.Cash ||
                        SelectedPaymentMethod == BookingPaymentMethod.Card ||
                        SelectedPaymentMethod == BookingPaymentMethod.Account ||
                        SelectedPaymentMethod == BookingPaymentMethod.Other) &&
                       DropOffAddress != null &&
                       !DropOffAddress.Address.StreetName.Equals(DefaultDestinationText, StringComparison.OrdinalIgnoreCase) &&
                       !DropOffAddress.Address.Locality1.Equals(DefaultDestinationRequiredText, StringComparison.OrdinalIgnoreCase) &&
                       !string.IsNullOrWhiteSpace(DropOffAddress.ToString()) &&
                       CheckBaseVisibilitySettingsEnabled(BookingFeatureType.Bid) &&
                       EstimateData.IsEstimationProvided &&
                       CurrentBooking.BidEnabled;
            }
        }

        /// <summary>
        /// Card only, unlike most items, plus the PreferredService feature and the booking's own
        /// flag.
        /// </summary>
        [JsonIgnore]
        public bool ShowPreferredServiceItem
        {
            get
            {
                return SelectedPaymentMethod == BookingPaymentMethod.Card &&
                       CheckBaseVisibilitySettingsEnabled(BookingFeatureType.PreferredService) &&
                       CurrentBooking.IsPreferredServiceEnabled;
            }
        }

        /// <summary>
        /// Card only, and also needs the Tips feature, the booking's TipsEnabled flag and the
        /// app-wide tips switch from CommonHelper.
        /// </summary>
        [JsonIgnore]
        public bool ShowTipsItem
        {
            get
            {
                return SelectedPaymentMethod == BookingPaymentMethod.Card &&
                       CheckBaseVisibilitySettingsEnabled(BookingFeatureType.Tips) &&
                       CurrentBooking.TipsEnabled &&
                       CommonHelper.Instance.IsTipsEnabled();
            }
        }

        /// <summary>
        /// Needs an allowed payment method, the PromoCode feature, the app-wide promo code switch
        /// and no alternate account on the booking.
        /// </summary>
        [JsonIgnore]
        public bool ShowPromoCodesItem
        {
            get
            {
                //Proper conditions for showing of the promo codes

                return (SelectedPaymentMethod == BookingPaymentMethod.Cash ||
                        SelectedPaymentMethod == BookingPaymentMethod.Card ||
                        SelectedPaymentMethod == BookingPaymentMethod.Account ||
                        SelectedPaymentMethod == BookingPaymentMethod.Other) &&
                       CheckBaseVisibilitySettingsEnabled(BookingFeatureType.PromoCode) &&
                       CommonHelper.Instance.IsPromocodesEnabled() && CurrentBooking.AlternateAccount == null;
            }
        }

        /// <summary>
        /// A feature counts as enabled when any entry in ConfigResponseData.BookingFeatures has
        /// that type. A missing config or feature list makes the expression null, which compares
        /// equal to null and so yields false. Any exception is swallowed and read as disabled, so
        /// the visibility getters never throw from here.
        /// </summary>
        private bool CheckBaseVisibilitySettingsEnabled(BookingFeatureType featureType)
        {
            try
            {
                return Device.Instance.ConfigResponseData?.BookingFeatures?.Find(i => i.BookingFeatureType == featureType) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Stores both times on the booking as given; nothing here converts one into the other, so
        /// the caller must pass a matching pair.
        /// </summary>
        public void SetFutureBookingDate(DateTime localTime, DateTime utcTime)
        {
            _currentBooking.RequestedDateUTC = utcTime;
            _currentBooking.RequestedDateLocal = localTime;
        }

        /// <summary>
        /// Both values are nulled together so the booking never keeps one time without the other.
        /// </summary>
        public void ClearFutureBookingDate()
        {
            _currentBooking.RequestedDateUTC = null;
            _currentBooking.RequestedDateLocal = null;
        }

        /// <summary>
        /// Executing the command only broadcasts the current location under DisplayLoginScreen; a
        /// subscriber to that key does the actual navigation.
        /// </summary>
        [JsonIgnore]
        public ICommand LoginCommand
        {
            get
            {
                return _loginCommand ?? (_loginCommand = new Command(() =>
                {
                    MessagingCenter.Send<GEOStatus>(_currentLocation, "DisplayLoginScreen");
                }));
            }
        }

        /// <summary>
        /// Shows a processing message, then sends the acceptance to App.AppRequestService with the
        /// last known location. On a null response or a successful header the message is closed on
        /// the main thread. On an unsuccessful header the error text is wrapped in an exception and
        /// handed to OnTAndCAcceptFailure instead, and this path does not close the message itself.
        /// </summary>
        [JsonIgnore]
        public ICommand AcceptTAndCsCommand
        {
            get
            {
                return _acceptTAndCsCommand ?? (_acceptTAndCsCommand = new Command(async () =>
                {
                    MessagingCenter.Send("Accepting Conditions....", "DisplayGenericProcerssingMessage");
                    // Filled with the home system URL only when not roaming; while roaming the
                    // empty string is passed on as it is.
                    string baseUrl = string.Empty;
                    if (!Device.Instance.IsRoaming)
                    {
                        baseUrl = Device.Instance.HomeSystemURL;
                    }

                    var response = await App.AppRequestService.AcceptUpdatedTAndCs(Device.Instance.LastKnownLocation, OnTAndCAcceptFailure, baseUrl);
                    if (response == null)
                    {
                        Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                        {
                            MessagingCenter.Send("Accepting Conditions....", "CloseGenericProcerssingMessage");
                        });
                        return;
                    }

                    if (!response.Header.Success)
                    {
                        OnTAndCAcceptFailure(new Exception(string.Format("Message {0}", response.Header.ErrorText)));
                    }
                    else
                    {
                        Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                        {
                            MessagingCenter.Send("Accepting Conditions....", "CloseGenericProcerssingMessage");
                        });
                    }
                }));
            }
        }

        /// <summary>
        /// Clears the previous estimate and currency symbol first, so a stale fare is not shown
        /// while a new one loads. Without a usable pickup, drop-off or fleet it stops there and
        /// re-enables the carousel. Otherwise it fetches through BookingUtilities with the shared
        /// token source. It then publishes the new or cleared estimate on the main thread and sends
        /// GetFareEstimateFinished, or ClearFareEstimate when no data came back.
        /// </summary>
        [JsonIgnore]
        public ICommand GetFareEstimateCommand
        {
            get
            {
                return _getFareEstimateCommand ?? (_getFareEstimateCommand = new Command(async () =>
                {
                    EstimateData.Clear();
                    CurrentBooking.CurrencySymbol = string.Empty;

                    if (!CheckIfAddressProvided((DropOffAddress)) || !CheckIfAddressProvided(PickupAddress) || CurrentBooking.Fleet == null)
                    {
                        DisableFareEstimateCarouselUi = false;
                        return;
                    }

                    // Set before the request starts, so it stays set even if the fetch later fails
                    // or is cancelled.
                    _fareEstimateRequiredAfterDestionationSelected = true;

                    ServiceEstimateResponseData estimationData = null;
                    try
                    {
                        // A cancelled source cannot be reset, so a new one replaces it before its
                        // token is taken.
                        if (_cts.IsCancellationRequested)
                        {
                            _cts = new CancellationTokenSource();
                        }

                        // The token is captured before the await, so the check after it reflects
                        // the source this request used even if _cts is replaced meanwhile.
                        var ct = _cts.Token;
                        estimationData = await BookingUtilities.GetFareEstimateData(_currentBooking, GetDestinationAddress, PickupAddress, _cts);
                        // A cancelled request returns without publishing, leaving EstimateData in
                        // the cleared state set at the start.
                        if (ct.IsCancellationRequested)
                        {
                            DisableFareEstimateCarouselUi = false;
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // After a reported failure, estimationData is still null, so the code
                        // below publishes a cleared estimate and sends ClearFareEstimate.
                        SimpleIoc.Default.GetInstance<ICrashManager>().ReportEvent(ex, "Error on fare estimation");
                    }

                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        // Clear is used for its return value here, so a null result leaves
                        // EstimateData holding the cleared instance.
                        EstimateData = estimationData ?? EstimateData.Clear();
                        RaisePropertyChanged(() => EstimateData);
                        DisableFareEstimateCarouselUi = false;
                        RaisePropertyChanged(() => DisableFareEstimateCarouselUi);

                        var msg = "GetFareEstimateFinished";

                        if (estimationData == null)
                        {
                            msg = "ClearFareEstimate";
                        }

                        // The same string serves as both the message and its key.
                        MessagingCenter.Send(msg, msg);
                    });
                }));
            }
        }

        /// <summary>
        /// A location counts as provided when it has coordinates that are not both zero. For
        /// example, latitude 0 with longitude 12.5 passes, while 0,0 or a null anywhere along
        /// location.Address.GEOLocation fails.
        /// </summary>
        public bool CheckIfAddressProvided(BookingLocation location)
        {
            return location?.Address?.GEOLocation != null &&
                   !(location.Address.GEOLocation.Latitude == 0 && location.Address.GEOLocation.Longitude == 0);
        }

        private bool CheckIfAddressTheSame(Address address, Address address2)
        {
            // An address without full text, such as a venue's, matches by its coordinates alone.
            return address.FullTextAddress?.Equals(address2.FullTextAddress) == true;
        }

        /// <summary>
        /// Listeners are told to clear the fare estimate before the destination is reset.
        /// </summary>
        [JsonIgnore]
        public ICommand RemoveDestinationCommand
        {
            get
            {
                return _removeDestinationCommand ?? (_removeDestinationCommand = new Command(() =>
                    {
                        MessagingCenter.Send("ClearEstimate", "ClearFareEstimate");
                        ResetDestinationAddress();
                    }));
            }
        }

        /// <summary>
        /// Hands the whole CurrentBooking to BookingUtilities.UpdateBooking, together with the
        /// failure handler and the stored success and failure callbacks.
        /// </summary>
        [JsonIgnore]
        public ICommand UpdateBookingCommand
        {
            get
            {
                return _updateBookingCommand ?? (_updateBookingCommand = new Command(async () =>
                    {
                        await BookingUtilities.UpdateBooking(
                            CurrentBooking,
                            OnBookingUpdateFailed,
                            null,
                            _updateSuccessCallback,
                            _updateFailureCallback);
                    }));
            }
        }

        /// <summary>
        /// Moves on to the confirm screen only when ServiceResponseData.IsServiced is true;
        /// otherwise the tap does nothing. The command instance itself is passed as the message
        /// sender.
        /// </summary>
        [JsonIgnore]
        public ICommand NextCommand
        {
            get
            {
                return _nextCommand ?? (_nextCommand = new Command(() =>
                    {
                        if (Device.Instance.ServiceResponseData.IsServiced)
                        {
                            MessagingCenter.Send(_nextCommand, "DisplayConfirmScreen");
                        }
                    }));
            }
        }

        /// <summary>
        /// Calls BookingUtilities.CancelBooking with its success and failure callbacks, between
        /// showing and closing a processing message. Exceptions are reported to the crash manager
        /// and are not rethrown.
        /// </summary>
        [JsonIgnore]
        public ICommand CancelBookingCommand
        {
            get
            {
                return _cancelBookingCommand ?? (_cancelBookingCommand = new Command(async () =>
                    {
                        // This flag drops repeat taps while a cancellation is running.
                        if (BookingCancelationInProgress)
                        {
                            return;
                        }
                        BookingCancelationInProgress = true;
                        try
                        {
                            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                            {
                                MessagingCenter.Send("Cancelling booking", "DisplayGenericProcerssingMessage");
                            });
                            await BookingUtilities.CancelBooking(_currentBooking, BookingCancellationSuccess, OnBookingCancelFailed);
                        }
                        catch (Exception ex)
                        {
                            SimpleIoc.Default.GetInstance<ICrashManager>().ReportEvent(ex, "Error on booking cancelation");
                        }
                        finally
                        {
                            // The processing message is closed once the cancel call has ended,
                            // whether its success or failure callback ran or it threw.
                            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                            {
                                MessagingCenter.Send("Cancelling booking", "CloseGenericProcerssingMessage");
                            });
                            // Cleared last, so a new tap is accepted only after the close message
                            // has been queued.
                            BookingCancelationInProgress = false;
                        }
                    }));
            }
        }
    }
}
