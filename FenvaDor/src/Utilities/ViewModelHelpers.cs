/*
 * Applies a server-reported dispatch status to a stored booking and announces the results as
 * MessagingCenter messages. ProcessBookingStatusUpdates feeds a list through
 * ProcessBookingStatusUpdate one entry at a time. For each booking it records whether the status
 * changed and fires alerts that flags on the booking limit to one per booking. It marks cancelled,
 * no-pickup and auto-discarded bookings as past and fills in vehicle or default car type details.
 * When anything changed, it saves to local storage and then memory before posting the optional
 * callback to the main thread. The single shared instance is reached through Instance.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using Xamarin.Forms;
using FenvaDor.Managers;
using FenvaDor.Interfaces;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Utilities
{
    public class ViewModelHelpers
    {
        private static ViewModelHelpers _instance = new ViewModelHelpers();
        public static ViewModelHelpers Instance
        {
            get
            {
                if (_instance == null)
                    return _instance = new ViewModelHelpers();

                return _instance;
            }
        }
        /// <summary>
        /// The private constructor means the object always comes from Instance, whose field
        /// initializer creates it eagerly.
        /// </summary>
        private ViewModelHelpers()
        {
        }

        //Updates Booking list and behind the scenes updates current booking and status.
        public async Task ProcessBookingStatusUpdates(List<BookingAndStatus> detailsList)
        {
            var sw = new System.Diagnostics.Stopwatch();
            sw.Start();
            // Entries are awaited one after another and without a callback, so an exception in one
            // entry stops the rest.
            foreach (var details in detailsList)
            {
                await ProcessBookingStatusUpdate(details);
            }
            sw.Stop();
        }

        public async Task ProcessBookingStatusUpdate(BookingAndStatus details, Action<BookingAndStatus> callback = null)
        {
            var shouldSaveChanges = false;
            // If details, its status or its booking is null, nothing happens and the callback is
            // never invoked.
            if (details?.Status != null && details?.SelectedBooking != null)
            {
                var statusData = details.Status;
                Booking booking = details.SelectedBooking;
                // The old status is captured before it is overwritten, so the transition checks
                // further down compare against what the booking held before this update.
                var previousStatus = booking.Status;
                // A change in either the code or the text counts as a change. For example,
                // Accepted to Accepted with new text still sets StatusChanged.
                if (booking.Status != statusData.Status || booking.StatusText != statusData.StatusText)
                {
                    booking.StatusText = statusData.StatusText;
                    booking.Status = statusData.Status;
                    booking.StatusChanged = true;
                }
                else
                {
                    booking.StatusChanged = false;
                }
                if (statusData.Status == DispatchStatus.Accepted)
                {
                    // The approach alert fires once per booking, once the vehicle is closer than
                    // MetresToShowOnApproach. If no ILocationUtilities is registered, the flag
                    // stays false and the check repeats on the next update.
                    if (statusData.Vehicle?.GEOLocation != null && booking.OnApproachSoundPlayed == false)
                    {
                        var calc = DependencyService.Get<ILocationUtilities>();
                        if (calc != null)
                        {
                            var distance = calc.GetDistance(booking.Pickup.Address.GEOLocation.Latitude, booking.Pickup.Address.GEOLocation.Longitude, statusData.Vehicle.GEOLocation.Latitude, statusData.Vehicle.GEOLocation.Longitude);
                            if (distance < SharedSession.Instance.LoginResponse.RemoteSettings.MetresToShowOnApproach)
                            {
                                //Of Room for Refactoring in future - as this solution isnt it should be part of ui and this code shouldn't know. This was to reduce dev time time to production.
                                string OnApproachString;
                                if (details.SelectedBooking.PaymentMethod == BookingPaymentMethod.Card)
                                {
                                    // The payload joins the booking reference, the distance cut to
                                    // a whole number and the registration with dashes, plus
                                    // "-Card" for card bookings. For example, a distance of 187.9
                                    // becomes 187.
                                    OnApproachString = string.Format("{0}-{1}-{2}-Card", statusData.Identifier.UserBookingReference, (int)distance, statusData.Vehicle.Registration);
                                }
                                else
                                {
                                    OnApproachString = string.Format("{0}-{1}-{2}", statusData.Identifier.UserBookingReference, (int)distance, statusData.Vehicle.Registration);
                                }
                                booking.OnApproachSoundPlayed = true;
                                shouldSaveChanges = true;
                                MessagingCenter.Send(OnApproachString, "PlayOnApproachSound");
                            }
                        }
                    }
                }

                if (statusData.Status == DispatchStatus.Accepted)
                {
                    booking.Driver = statusData.Driver;      
                    // The accepted sound depends on the user's SoundOnAccept setting, while the
                    // BookingAccepted message below is sent once regardless of that setting.
                    if (Device.Instance.CustomerDetails.Settings.SoundOnAccept && booking.BookingAcceptedSoundPLayed == false)
                    {
                        booking.BookingAcceptedSoundPLayed = true;
                        shouldSaveChanges = true;
                        MessagingCenter.Send("PlayAcceptedSound", "PlayAcceptedSound");
                    }
                    if (!booking.BookingAcceptedMessageDisplayed)
                    {
                        booking.BookingAcceptedMessageDisplayed = true;
                        shouldSaveChanges = true;
                        MessagingCenter.Send(details, "BookingAccepted");
                    }
                }
      
                if (details.Status.Status == DispatchStatus.Pending ||  details.Status.Status == DispatchStatus.Accepted)
                {
                    // InARushDisplayed is set even when no notification follows. The notification
                    // needs no tip, a non-null Price whose IsBidProvided is false, and a service
                    // that is not preferred. A null Price makes the comparison false, so nothing
                    // is sent.
                    if (details.Status.ShowInARushWidget && !booking.InARushDisplayed)
                    {
                        booking.InARushDisplayed = true;
                        shouldSaveChanges = true;
                        //For now no setting - might add in settings in the future - we don't store as of yet.
                        if (details.SelectedBooking.Tip == null || details.SelectedBooking.Tip?.IsProvided == false)
                        {
                            if (details.SelectedBooking.Price?.IsBidProvided == false && !details.SelectedBooking.IsPreferredService)
                            {
                                MessagingCenter.Send(new AlertMessageDetails { Header = "", Message = "", BookingId = details.Status.Identifier.Identifier }, "DisplayInARushNotification");
                            }
                        }
                    }
                    //No Setting can't turn annoucnement off - it may be important or the system may be down. Any questions take it up with the CEO -who I'm sure will delete this offending line of code.
                    if (!string.IsNullOrWhiteSpace(details.Status.StatusDetail))
                    {
                        MessagingCenter.Send(new AlertMessageDetails { Header = "", Message = string.Format("Booking #{0} \n{1}", details.Status.Identifier.UserBookingReference, details.Status.StatusDetail), BookingId = details.Status.Identifier.Identifier }, "DisplayNotification");
                    }
                }

                // && binds tighter than ||, so this matches a move into Cancelled or a move into
                // NoPickup. The immediate save and return skip the status message, the summary
                // message and the callback below.
                if (statusData.Status == DispatchStatus.Cancelled && previousStatus != DispatchStatus.Cancelled || statusData.Status == DispatchStatus.NoPickup && previousStatus != DispatchStatus.NoPickup)
                {
                    booking.DisplayAsPastBooking = true;
                    shouldSaveChanges = true;
                    await SaveBookingToLocalStorageAndMemory(booking);
                    //Send Message to Bookings/Selected Bookings
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        MessagingCenter.Send(booking, "BookingCancelledSuccessfully");
                    });
                    //return so we dont check for anything in the future. This means that a cancelled booking check via status is never popped on.
                    return; //We don't call callback here - no reason to - the parent just assumes we updated.
                }
                else if (statusData.Status == DispatchStatus.AutoDiscard && previousStatus != DispatchStatus.AutoDiscard)
                {
                    booking.DisplayAsPastBooking = true;
                    shouldSaveChanges = true;
                    await SaveBookingToLocalStorageAndMemory(booking);
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        MessagingCenter.Send(details, "BookingAutoDiscarded");
                    });
                    return;
                }
                else if (booking.StatusChanged || statusData.Status == DispatchStatus.Completed)
                {
                    if (statusData.Vehicle != null)
                    {
                        // The booking's car type object is replaced outright by the vehicle's.
                        booking.CarType = statusData.Vehicle.CarType;

                        //Vehicle Registration and TaxiCompanyName.
                        if ((statusData.Status == DispatchStatus.Accepted || statusData.Status == DispatchStatus.PickedUp) && statusData.Vehicle != null)
                        {
                            if (!string.IsNullOrWhiteSpace(statusData.Vehicle.Registration))
                            {
                                booking.VehicleRegistration = statusData.Vehicle.Registration;
                                shouldSaveChanges = true;
                            }
                            if (!string.IsNullOrWhiteSpace(statusData.Vehicle.System?.Name))
                            {
                                booking.TaxiCompanyName = statusData.Vehicle.System.Name;
                                shouldSaveChanges = true;
                            }
                        }
                    }
                    else
                    {
                        // With no vehicle and no car type, the default car type of the default
                        // home or roaming fleet is looked up by DefaultCarTypeID. If nothing
                        // matches, only the name becomes "Any" and the identifier stays empty.
                        if (string.IsNullOrEmpty(booking.CarType.Identifier))
                        {
                            var success = false;
                            if (!booking.IsRoamingBooking)
                            {
                                foreach (var car in Device.Instance.DefaultHomeFleet.CarTypes)
                                {
                                    if (car.Identifier == Device.Instance.DefaultHomeFleet.DefaultCarTypeID)
                                    {
                                        booking.CarType.Name = car.Name;
                                        booking.CarType.Identifier = car.Identifier;
                                        success = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                foreach (var car in Device.Instance.DefaultRoamingFleet.CarTypes)
                                {
                                    if (car.Identifier == Device.Instance.DefaultRoamingFleet.DefaultCarTypeID)
                                    {
                                        booking.CarType.Name = car.Name;
                                        booking.CarType.Identifier = car.Identifier;
                                        success = true;
                                        break;
                                    }
                                }
                            }
                            if (!success)
                            {
                                booking.CarType.Name = "Any";
                            }
                        }
                    }
                }
                //Update local database regardless of date for other updates e.g. taxi no, rego, method. Only update in memory if within date period for DAL.
                try
                {
                    // BookingStatusUpdateAvailable goes out only when the code or text changed,
                    // and such a change always forces a save.
                    if (booking.StatusChanged)
                    {
                        shouldSaveChanges = true;
                        Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                        {
                            MessagingCenter.Send(statusData, "BookingStatusUpdateAvailable");
                        });
                    }
                }
                catch (Exception)
                {
                }
                // The summary update is posted on every Accepted or PickedUp update, changed or
                // not. It waits 500 ms on the main thread first.
                if (booking.Status == DispatchStatus.Accepted || booking.Status == DispatchStatus.PickedUp)
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Task.Delay(500);
                        MessagingCenter.Send(statusData, "BookingStatusUpdateAvailableSummary");
                    });
                }
                // One save at the end covers every flag and detail that marked shouldSaveChanges
                // above.
                if (shouldSaveChanges)
                {
                    await SaveBookingToLocalStorageAndMemory(booking);
                    
                }
                // The callback is queued only after any save has finished, and it gets the same
                // details object that was passed in.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    callback?.Invoke(details);
                });
            }
        }

        /// <summary>
        /// Local storage is written before memory, and each write is awaited before the next
        /// starts.
        /// </summary>
        private async Task SaveBookingToLocalStorageAndMemory(Booking booking)
        {
            await BookingManager.Instance.UpdateBookingInLocalStorage(booking);
            await BookingManager.Instance.UpdateBookingInMemory(booking);
        }
    }
}
