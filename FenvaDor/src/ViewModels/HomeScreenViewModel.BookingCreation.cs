/*
 * Builds a taxi booking from the home screen state and submits it. BookTaxiCommand runs the checks
 * in a fixed order: account revalidation, a short wait for a pickup address, the journey distance
 * limit, the destination, booking options, then card and co-payment card selection. Only after all
 * of these does it call CompleteBookingCreation. That method checks account data, the order number
 * and co-payment, may divert to a confirmation screen, then calls CreateBooking. On success it
 * records recent locations and stores the returned booking. Views are driven only through
 * MessagingCenter messages. A Validate method returning true means a screen was asked to take over
 * and the flow stops. BookingInProgress is the shared re-entry flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using GalaSoft.MvvmLight;
using Newtonsoft.Json;
using System.ComponentModel;
using Xamarin.Forms;
using FenvaDor.Interfaces;
using FenvaDor.Singletons;
using GalaSoft.MvvmLight.Ioc;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Common;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Utilities;
using FenvaDor.Managers;
using System.Threading.Tasks;
using FenvaDor.Model.Responses;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.ViewModels
{
    public partial class HomeScreenViewModel : ViewModelBase, INotifyPropertyChanged
    {
        #region Booking commands

        /// <summary>
        /// JsonIgnore keeps the command out of JSON serialization of the view model.
        /// </summary>
        [JsonIgnore]
        public ICommand BookTaxiCommand
        {
            get
            {
                // Built on first read and cached in _bookTaxiCommand so every binding shares one
                // instance. The async lambda runs as a fire-and-forget Action, so failures must be
                // caught inside it.
                return _bookTaxiCommand ?? (_bookTaxiCommand = new Command(async () =>
                {
                    try
                    {

                        // Re-entry guard: a second tap while a booking is being built is ignored.
                        // The flag is cleared on the exception path, after the validation messages,
                        // on some failure and confirmation paths and once the booking is created;
                        // the card and account checks keep it while their screens carry the
                        // booking on.
                        if (BookingInProgress)
                            return;

                        // Set before the first await, so a tap arriving during the polling delays
                        // below hits the guard and returns.
                        BookingInProgress = true;

                        // True means the revalidation reminder was sent and the flag already
                        // cleared.
                        if (ValidateAccountBookingRequireValidation())
                            return;

                        int numberOfWaitingTries = 0;
                        // Polls PickupAddress up to 7 times, 250 ms apart, at most 7 × 250 = 1750
                        // ms, and stops as soon as an address is provided.
                        while (numberOfWaitingTries < 7 )
                        {                            
                            if (CheckIfAddressProvided(PickupAddress))
                                break;
                            numberOfWaitingTries++;                            
                            await Task.Delay(250);
                        }
                        // After waiting, the booking's own Pickup decides; the failure message is
                        // posted on the main thread because subscribers update the UI.
                        if(!CheckIfAddressProvided(CurrentBooking.Pickup))
                        {
                            BookingInProgress = false;
                            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                            {
                                MessagingCenter.Send<string>("Booking Creation failed", "BookingCreationFailed");
                            });
                            return;
                        }

                        // The distance limit applies only when a destination is present. If no
                        // ILocationUtilities service is registered, the check is skipped.
                        if (CheckIfAddressProvided(CurrentBooking.Destination))
                        {
                            var service = DependencyService.Get<ILocationUtilities>();
                            // The distance is divided by 1000 before comparing with MaxJourneyKms;
                            // for example 52300 / 1000 = 52.3, which exceeds a limit of 50 and
                            // shows MaxJourneyMessage.
                            if (service != null && service.GetDistance(CurrentBooking.Pickup.Address.GEOLocation.Latitude, CurrentBooking.Pickup.Address.GEOLocation.Longitude, _currentBooking.Destination.Address.GEOLocation.Latitude, _currentBooking.Destination.Address.GEOLocation.Longitude) / 1000f > SharedSession.Instance.LoginResponse.RemoteSettings.MaxJourneyKms)
                            {
                                BookingInProgress = false;
                                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                                {
                                    MessagingCenter.Send<AlertMessageDetails>(new AlertMessageDetails
                                    {
                                        Message = SharedSession.Instance.LoginResponse.RemoteSettings.MaxJourneyMessage,
                                        Header = "Booking Distance"
                                    }, "DisplayUserMessages");
                                });
                                return;
                            }
                        }
                        // IsDestinationOk clears the flag and alerts the user itself before
                        // returning false.
                        if (!IsDestinationOk())
                            return;

                        // The roaming result controls whether the home preferred driver is
                        // applied.
                        var isRoaming = IfSelectedLocationIsRoamingLocation();

                        // Options may be null on a fresh booking and must exist before MOA and EOA
                        // are written.
                        if (_currentBooking.Options == null)
                            _currentBooking.Options = new BookingOptions();

                        // Approach notification settings are copied from the customer on every
                        // attempt, so a settings change applies to the next booking.
                        CurrentBooking.Options.MOA = Device.Instance.CustomerDetails.Settings.SMSOnApproach;
                        CurrentBooking.Options.EOA = Device.Instance.CustomerDetails.Settings.EmailOnApproach;

                        // The home preferred driver applies only outside roaming. When no
                        // preference exists, IsPreferredDriver and PreferredDriverNumber keep
                        // whatever values they already had.
                        if (Device.Instance.DefaultHomePreferences != null && !isRoaming)
                        {
                            if (Device.Instance.DefaultHomePreferences.PreferredDriverNumber.HasValue)
                            {
                                _currentBooking.IsPreferredDriver = true;
                                // The booking carries the driver number as a string.
                                _currentBooking.PreferredDriverNumber = Device.Instance.DefaultHomePreferences.PreferredDriverNumber.Value.ToString();
                            }
                        }
                        // No tip, or a tip of type None, clears both Tip and OriginalTipInfo so no
                        // tip data goes with the booking.
                        if (_selectedTip == null || _selectedTip.TipType == TipType.None)
                        {
                            _currentBooking.Tip = null;
                            _currentBooking.OriginalTipInfo = null;
                        }

                        //------Validation process

                        if (ValidateCardBooking())
                            return;

                        // As with the card check, true means a card entry or card list screen was
                        // sent and BookingInProgress stays set while that screen carries the
                        // booking on.
                        if (ValidateCoPaymentBooking())
                            return;
                        
                        // Awaited so that exceptions from the server call reach the catch below.
                        await CompleteBookingCreation();
                    }
                    catch (Exception ex)
                    {
                        // Cleared first so the user can tap again after the failure is reported.
                        BookingInProgress = false;
                        SimpleIoc.Default.GetInstance<ICrashManager>().ReportEvent(ex, "Error on booking creation");
                        // Closes the processing message and tells the user the booking failed.
                        OnBookingCreateFailure(new Exception("Unfortunately booking can't be created at the moment"));
                    }
                }));
            }
        }
        #endregion

        /// <summary>
        /// A missing destination is accepted only when DestinationOptional is set. Otherwise the
        /// booking is no longer in progress, the user is alerted and false is returned.
        /// </summary>
        private bool IsDestinationOk()
        {
            // CheckIfAddressProvided decides whether a destination exists; the alert is posted on
            // the main thread.
            if (!DestinationOptional && !CheckIfAddressProvided(_currentBooking.Destination))
            {
                BookingInProgress = false;
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    MessagingCenter.Send<AlertMessageDetails>(new AlertMessageDetails
                    {
                        Message = "A destination address is required before a booking can be created",
                        Header = "Booking Destination"
                    }, "DisplayUserMessages");
                });
                return false;
            }
            return true;
        }

        /// <summary>
        /// Location precedence: the user-selected location, then this view model's
        /// _selectedLocation, then the device's last known location. The first non-null one is
        /// tested for roaming.
        /// </summary>
        private bool IfSelectedLocationIsRoamingLocation()
        {
            var selectedGEOLocation = Device.Instance.UserSelectedLocation ?? _selectedLocation ?? Device.Instance.LastKnownLocation;
            return Device.Instance.IsRoamingLocation(selectedGEOLocation);
        }

        /// <summary>
        /// Returns true when a screen was asked to supply a card (entry screen or card list), which
        /// stops booking creation. Returns false when a card was chosen or none is needed. For
        /// non-card payment it clears SelectedCCDetails except for account bookings with card
        /// co-payment on an externally verified account that requires co-payment.
        /// </summary>
        private bool ValidateCardBooking()
        {
            if (SelectedPaymentMethod == BookingPaymentMethod.Card)
            {
                // A card chosen earlier, for example from the list screen, lets the booking
                // continue.
                if (SelectedCCDetails != null)
                    return false;
                var isRoaming = IfSelectedLocationIsRoamingLocation();
                var selectedGEOLocation = Device.Instance.UserSelectedLocation ?? _selectedLocation ?? Device.Instance.LastKnownLocation;
                // Registered cards are fetched for the same location used for the roaming test.
                var ccSchedules = CreditCardsManager.Instance.GetRegisteredCreditCardsFromMemory(selectedGEOLocation);
                if (!isRoaming)
                {
                    if (ccSchedules.Length == 0)
                    {
                        // No card registered: the entry screen opens with empty booking defaults.
                        MessagingCenter.Send(new CustomerBookingDefaults(), "DisplayCCEntryScreen");
                        return true;
                    }
                    else if (ccSchedules.Length == 1)
                    {
                        // A single card is chosen without asking.
                        SelectedCCDetails = ccSchedules[0];
                        return false;
                    }
                    else if (ccSchedules.Length > 1)
                    {
                        // The message name tells the list screen whether picking a card should
                        // continue booking creation.
                        if (BookingInProgress)
                        {
                            MessagingCenter.Send(ccSchedules.ToList(), "DisplayRegisteredCreditCardsListWithBookingCreation");                        
                        }
                        else
                        {
                            MessagingCenter.Send(ccSchedules.ToList(), "DisplayRegisteredCreditCardsList");                        
                        }
                        return true;
                    }
                }
                else
                {
                    // Roaming builds the candidate list in two passes: cards registered with the
                    // default payment gateway first, then cards whose provider matches another
                    // gateway in ServiceResponseData. With no default gateway or no cards, the
                    // list stays empty and the entry screen opens.
                    var list = new List<CreditCardSchedule>();
                    if (Device.Instance.DefaultPaymentGateway != null && ccSchedules.Length != 0)
                    {
                        var defaultProviderIdentifier = Device.Instance.DefaultPaymentGateway.Identifier;
                        var defaultProviderGlobalyIdentifier = Device.Instance.DefaultPaymentGateway.GlobalIdentifier;
                        // Each match overwrites SelectedCCDetails, so after the loop it holds the
                        // last card of the default gateway.
                        foreach (var ccSchedule in ccSchedules)
                            if (ccSchedule.RegisteredPaymentGatewayID == Device.Instance.DefaultPaymentGateway.Identifier ||
                                ccSchedule.ProviderGlobalIdentifier == Device.Instance.DefaultPaymentGateway.GlobalIdentifier)
                            {
                                SelectedCCDetails = ccSchedule;
                                list.Add(ccSchedule);
                            }

                        if (Device.Instance.ServiceResponseData.PaymentGateways != null &&
                            Device.Instance.ServiceResponseData.PaymentGateways.Data != null)
                        {
                            // A card is added here only if both its RegisteredPaymentGatewayID and
                            // its ProviderGlobalIdentifier differ from the default gateway's. A
                            // card matching the default by either one was handled in the first
                            // pass.
                            foreach (var paymentGateway in Device.Instance.ServiceResponseData.PaymentGateways.Data)
                            {
                                foreach (var cc in ccSchedules)
                                {
                                    if (cc.ProviderIdentifier == paymentGateway.Identifier ||
                                        cc.ProviderGlobalIdentifier == paymentGateway.GlobalIdentifier)
                                    {
                                        if (cc.RegisteredPaymentGatewayID != defaultProviderIdentifier &&
                                            cc.ProviderGlobalIdentifier != defaultProviderGlobalyIdentifier)
                                        {
                                            list.Add(cc);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Same outcome rules as outside roaming, applied to the filtered list instead
                    // of all registered cards.
                    if (list.Count == 0)
                    {
                        MessagingCenter.Send(new CustomerBookingDefaults(), "DisplayCCEntryScreen");
                        return true;
                    }
                    else if (list.Count == 1)
                    {
                        // The only candidate becomes the selected card, replacing any value set in
                        // the first pass.
                        SelectedCCDetails = list.First();
                        return false;
                    }
                    else if (list.Count > 1)
                    {                        
                        // As outside roaming, a pick from the list carries on a booking in progress.
                        MessagingCenter.Send(list, BookingInProgress ? "DisplayRegisteredCreditCardsListWithBookingCreation" : "DisplayRegisteredCreditCardsList");
                        return true;
                    }
                }
            }
            else
            {
                // Nullable HasValue and Value are both checked, so a missing co-payment or
                // verification flag counts as false and the card is cleared.
                if (!(CurrentBooking.PaymentMethod_CoPayment.HasValue &&
                                CurrentBooking.PaymentMethod_CoPayment.Value == BookingPaymentMethod.Card &&
                                Device.Instance.AccountDetails.Account.ExternallyVerified.HasValue &&
                                Device.Instance.AccountDetails.Account.ExternallyVerified.Value &&
                                Device.Instance.AccountDetails.Account.RequiresCoPayment.HasValue &&
                                Device.Instance.AccountDetails.Account.RequiresCoPayment.Value))
                    SelectedCCDetails = null;
            }


            return false;
        }

        /// <summary>
        /// Covers account bookings whose co-payment is by card. It uses the same 0/1/many rules as
        /// the non-roaming card check, without gateway filtering. A true result stops booking
        /// creation.
        /// </summary>
        private bool ValidateCoPaymentBooking()
        {
            // Comparing the nullable PaymentMethod_CoPayment with Card is false when it has no
            // value.
            if (SelectedPaymentMethod == BookingPaymentMethod.Account && CurrentBooking.PaymentMethod_CoPayment == BookingPaymentMethod.Card)
            {
                if (SelectedCCDetails != null)
                    return false;

                var selectedGEOLocation = Device.Instance.UserSelectedLocation ?? _selectedLocation ?? Device.Instance.LastKnownLocation;
                var ccSchedules = CreditCardsManager.Instance.GetRegisteredCreditCardsFromMemory(selectedGEOLocation);

                if (ccSchedules.Length == 0)
                {
                    MessagingCenter.Send(new CustomerBookingDefaults(), "DisplayCCEntryScreen");
                    return true;
                }
                else if (ccSchedules.Length == 1)
                {
                    SelectedCCDetails = ccSchedules[0];
                    return false;
                }
                else if (ccSchedules.Length > 1)
                {
                    if (BookingInProgress)
                    {
                        MessagingCenter.Send(ccSchedules.ToList(), "DisplayRegisteredCreditCardsListWithBookingCreation");
                    }
                    else
                    {
                        MessagingCenter.Send(ccSchedules.ToList(), "DisplayRegisteredCreditCardsList");
                    }
                    return true;
                }
            }
            else
            {
                // Outside card co-payment, a stored card is kept only when the main payment method
                // is Card.
                if (SelectedPaymentMethod != BookingPaymentMethod.Card)
                    SelectedCCDetails = null;
            }
            return false;
        }

        private bool ValidateAccountBookingRequireValidation()
        {
            // An account whose details changed cannot pay until revalidated; the reminder is sent
            // and the flow stops.
            if (Device.Instance.AccountRequiresValidation && SelectedPaymentMethod == BookingPaymentMethod.Account)
            {
                MessagingCenter.Send("Your account details have been changed." +
                "Please revalidate your account details in order to use account payment method",
                         "DisplayAccountalidationReminder");
                // The user revalidates the account and then books again.
                BookingInProgress = false;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Runs the account and co-payment checks, the optional confirmation step and the server
        /// call. Each early return leaves the booking in CurrentBooking so the prompted screen can
        /// carry it on.
        /// </summary>
        public async Task CompleteBookingCreation()
        {
            // Checked again because this public method can be reached apart from BookTaxiCommand.
            if (!IsDestinationOk())
                return;
            // A booking with an AlternateAccount skips all account checks.
            if (SelectedPaymentMethod == BookingPaymentMethod.Account && CurrentBooking.AlternateAccount == null)
            {
                if (ValidateAccountBookingRequireAccountData())
                    return;

                // When the account requires an order number and none is set, the user is prompted
                // and this run ends without clearing BookingInProgress.
                if (Device.Instance.AccountDetails.Account.OrderNumberRequired && string.IsNullOrEmpty(_currentBooking.Account.OrderNumber))
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        MessagingCenter.Send("PromptForAccountNUmber", "PromptUserForAccountOrderNumber");
                    });
                    return;

                }

                if (Device.Instance.AccountDetails.Account.ExternallyVerified.HasValue)
                {
                    if (Device.Instance.AccountDetails.Account.ExternallyVerified.Value)
                    {
                        // Prompting happens only with more than one co-payment method and none
                        // chosen (null or Unknow). With one method or none, it goes straight to
                        // the card check.
                        if (CoPaymentMethods?.Count > 1)
                        {
                            if (!_currentBooking.PaymentMethod_CoPayment.HasValue || _currentBooking.PaymentMethod_CoPayment.Value == BookingPaymentMethod.Unknow)
                            {
                                // prompt user
                                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                                {
                                    MessagingCenter.Send("PromptForAccountCoPayment", "CoPaymentForAccount");
                                });
                                return;
                            }
                        }

                        if (ValidateCoPaymentBooking())
                            return;
                    }
                }

            }

            // ---Send to server

            if (Device.Instance.ConfigResponseData == null)
            {
                // Without config data the confirmation rule cannot be read, so the booking fails.
                OnBookingCreateFailure(new Exception("Unfortunately booking can't be created at the moment"));
                return;
            }
            // A requested date sends the booking as a UTC time; otherwise it is for the next
            // available car.
            var dateType = _currentBooking.HasRequestedDate ? BookingDateType.UTC : BookingDateType.NextAvailable;                       
            // A confirmation step is required when config asks for it or the booking is for a
            // requested time. It is skipped when this view model is already the confirmation
            // screen, so confirming proceeds to the server.
            if (Device.Instance.ConfigResponseData.ShowConfirmBookingMessage || dateType == BookingDateType.UTC)
            {
                if (!IsConfirmationScreen)
                {
                    // The flag is cleared before the confirm screen opens. After the delay,
                    // NextCommand is passed so that screen can resume the booking.
                    BookingInProgress = false;
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Task.Delay(DistanceToCheckNonServiceAndRoamingAreasResponse);
                        MessagingCenter.Send(NextCommand, "DisplayConfirmScreen");
                    });
                    return;
                }
            }
            
            // The home system URL is sent only when not roaming; roaming sends an empty string.
            var homeSystemURL = string.Empty;
            if (!Device.Instance.IsRoaming)
                homeSystemURL = Device.Instance.HomeSystemURL;

            // Shown before the await; it is closed at the end of this method or by
            // OnBookingCreateFailure.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                MessagingCenter.Send("Creating booking", "DisplayGenericProcerssingMessage");
            });
            var response = await CreateBooking(_currentBooking, dateType, homeSystemURL);
            
            // A null response is reported to the crash manager and shown as a generic failure;
            // OnBookingCreateFailure also closes the processing message.
            if (response == null)
            {
                BookingInProgress = false;
                SimpleIoc.Default.GetInstance<ICrashManager>().ReportEvent(new Exception("Error on booking creation"), $"CreateBooking returned null for {_currentBooking?.Identifier?.Identifier}");
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    OnBookingCreateFailure(new Exception("Unfortunately booking can't be created at the moment"));
                });
                return;
            }
                    
            if (response.Header.Success)
            {
                // ---Add last location to list
                var pickUpLocations = RecentLocationsManager.Instance.GetPickUpLocationsFromLocalStorage();
                // A pickup matching a stored one by GEO location or address leaves the list
                // unchanged. Otherwise it goes to the front and only the first 5 are saved, e.g. 5
                // stored plus 1 new saves the new one and the 4 newest old ones.
                if (pickUpLocations.Any())
                {
                    var currentPickUpLocationIndex = pickUpLocations.FindIndex(i => CheckIfLocationTheSame(i.Address.GEOLocation, _currentBooking.Pickup.Address.GEOLocation) || CheckIfAddressTheSame(i.Address, _currentBooking.Pickup.Address));
                    if (currentPickUpLocationIndex < 0)
                    {
                        pickUpLocations.Insert(0, _currentBooking.Pickup);
                        RecentLocationsManager.Instance.AddPickUpLocationsToLocalStorage(pickUpLocations.Take(5).ToList());
                    }
                }
                else
                {
                    // The first recent pickup is saved as a one-item list.
                    pickUpLocations.Add(_currentBooking.Pickup);
                    RecentLocationsManager.Instance.AddPickUpLocationsToLocalStorage(pickUpLocations.Take(5).ToList());
                }

                // Drop-off locations follow the same rules, but only when a destination was given.
                if (CheckIfAddressProvided(_currentBooking.Destination))
                {
                    var dropOffLocations = RecentLocationsManager.Instance.GetDropOffLocationsFromLocalStorage();
                    if (dropOffLocations.Any())
                    {
                        var currentDropOffLocationIndex = dropOffLocations.FindIndex(i => CheckIfLocationTheSame(i.Address.GEOLocation, _currentBooking.Destination.Address.GEOLocation) || CheckIfAddressTheSame(i.Address, _currentBooking.Destination.Address));
                        if (currentDropOffLocationIndex < 0)
                        {
                            dropOffLocations.Insert(0, _currentBooking.Destination);
                            RecentLocationsManager.Instance.AddDropOffLocationsToLocalStorage(dropOffLocations.Take(5).ToList());
                            
                        }
                    }
                    else
                    {
                        dropOffLocations.Add(_currentBooking.Destination);
                        RecentLocationsManager.Instance.AddDropOffLocationsToLocalStorage(dropOffLocations.Take(5).ToList());
                    }
                }

                // The server's booking replaces the local one, so client-side fields are saved
                // here and restored onto it afterwards.
                var fixedPriceRange = _currentBooking.FixedPriceBidRange;
                var bidEnabled = _currentBooking.BidEnabled;
                var isPreferredServiceEnabled = _currentBooking.IsPreferredServiceEnabled;
                var tipsEnabled = _currentBooking.TipsEnabled;
                var currencySymbols = _currentBooking.CurrencySymbol;
                var selectedTip = _currentBooking.Tip;
                var carType = _currentBooking.CarType;
                var pickupPlaceName = _currentBooking.Pickup.Address.PlaceName;
                var extraStops = _currentBooking.ExtraStops;
                _currentBooking = response.Data.Booking;
                _currentBooking.TipsEnabled = tipsEnabled;
                _currentBooking.BidEnabled = bidEnabled;
                _currentBooking.IsPreferredServiceEnabled = isPreferredServiceEnabled;
                _currentBooking.CurrencySymbol = currencySymbols;
                _currentBooking.Tip = selectedTip;
                _currentBooking.Pickup.Address.PlaceName = pickupPlaceName;
                _currentBooking.FixedPriceBidRange = fixedPriceRange;
                // The local car type is restored only when the server returns car type identifier
                // "0".
                if (response.Data.Booking.CarType.Identifier.Equals("0"))
                {
                    _currentBooking.CarType = carType;                    
                }
                _currentBooking.ExtraStops = extraStops;
                // The booking is added to memory and then persisted to local storage.
                await BookingManager.Instance.AddBookingToMemory(_currentBooking);
                await BookingManager.Instance.AddBookingToLocalStorage(_currentBooking);

                // Messages are joined only when the first one is non-empty, each followed by a
                // newline; for example ["A","B"] gives "A\nB\n".
                if (response.Header.Messages != null && response.Header.Messages.Length != 0 &&
                    !string.IsNullOrEmpty(response.Header.Messages[0]))
                {
                    var message = string.Empty;
                    foreach (var promoMessage in response.Header.Messages)
                    {
                        message += promoMessage + "\n";
                    }

                    _currentBooking.PromoMessage = message;
                }

                // Cleared before the success message so the next booking can start.
                BookingInProgress = false;
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    MessagingCenter.Send(_currentBooking, "BookingCreationSucceeded");
                });
            }

            else
            {
                // The numeric header error code is cast to ResponseErrorCode for the failure
                // handler, and the failure is also reported to the crash manager.
                var errorCode = (ResponseErrorCode)response.Header.ErrorCode;
                OnBookingCreateFailure(new Exception($"{response.Header.ErrorText}"), errorCode);
                SimpleIoc.Default.GetInstance<ICrashManager>().ReportEvent(new Exception("Error on booking creation"), $"{response?.Header?.ErrorCode} - {response?.Header?.ErrorText}");
            }

            // Runs after both success and server failure; the early returns above do not reach it.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                MessagingCenter.Send("Creating booking", "CloseGenericProcerssingMessage");
            });
            
        }

        /// <summary>
        /// Syncs the booking's account fields with the stored account details, then returns true
        /// and opens the account entry screen if the booking still has no account number. Example:
        /// an empty booking number with a stored number copies all six fields.
        /// </summary>
        private bool ValidateAccountBookingRequireAccountData()
        {
            if (SelectedPaymentMethod == BookingPaymentMethod.Account)
            {
                if (string.IsNullOrWhiteSpace(_currentBooking.Account.AccountNumber) && !string.IsNullOrWhiteSpace(Device.Instance.AccountDetails?.Account?.AccountNumber))
                {
                    _currentBooking.Account.CostCentreID = Device.Instance.AccountDetails.Account.CostCentreID;
                    _currentBooking.Account.CostCentreName = Device.Instance.AccountDetails.Account.CostCentreName;
                    _currentBooking.Account.UserNumber = Device.Instance.AccountDetails.Account.UserNumber;
                    _currentBooking.Account.UserPIN = Device.Instance.AccountDetails.Account.UserPIN;
                    _currentBooking.Account.AccountPIN = Device.Instance.AccountDetails.Account.AccountPIN;
                    _currentBooking.Account.AccountNumber = Device.Instance.AccountDetails.Account.AccountNumber;
                }

                // A booking number with no stored account clears every field, including
                // OrderNumber, so the entry screen below is shown.
                if (!string.IsNullOrWhiteSpace(_currentBooking.Account.AccountNumber) && string.IsNullOrWhiteSpace(Device.Instance.AccountDetails?.Account?.AccountNumber))
                {
                    _currentBooking.Account.CostCentreID = string.Empty;
                    _currentBooking.Account.CostCentreName = string.Empty;
                    _currentBooking.Account.UserNumber = string.Empty;
                    _currentBooking.Account.UserPIN = string.Empty;
                    _currentBooking.Account.AccountPIN = string.Empty;
                    _currentBooking.Account.AccountNumber = string.Empty;
                    _currentBooking.Account.OrderNumber = string.Empty;
                }

                if (string.IsNullOrWhiteSpace(CurrentBooking.Account.AccountNumber))
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        MessagingCenter.Send("DisplayAccountScreen",
                            "DisplayAccountEntryScreen");
                    });
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Merges local and server bookings using BookingComparer to find duplicates. Union yields
        /// the local list first, so a booking present in both keeps its local copy. The result is
        /// ordered newest first by CreatedDateUTC.
        /// </summary>
        private List<Booking> UpdateAndSortBookingsHistoryList(AppResponse<List <Booking>> bookingsResponse)
        {
            var localBookings = BookingManager.Instance.GetBookingListFromLocalStorage();
            var serverBookings = bookingsResponse.Data;
            var mergedList = localBookings.Union(serverBookings, new BookingComparer()).ToList();
            return mergedList.OrderByDescending(b => b.CreatedDateUTC).ToList();                        
        }
                
        /// <summary>
        /// Drops this instance's subscriptions to the three named messages.
        /// </summary>
        public void RemoveUncessarySubscriptions()
        {
            MessagingCenter.Unsubscribe<LoginResponseData>(this, "LoginSuccess");
            MessagingCenter.Unsubscribe<SelectedFleetDetails>(this, "SelectedFleetDetails");
            MessagingCenter.Unsubscribe<GEOStatus>(this, "NewMapLocationSelected");
        }

        /// <summary>
        /// A new "None" pair with an empty Identifier is created on every read.
        /// </summary>
        [JsonIgnore]
        public NameIdentifierPair DefaultRemark => new NameIdentifierPair {Identifier = "", Name = "None"};

        /// <summary>
        /// Resets the selected car type to DefaultCarType.
        /// </summary>
        private void SetSelectedCarType()
        {
            SelectedCarType = DefaultCarType;
        }
    }
}
